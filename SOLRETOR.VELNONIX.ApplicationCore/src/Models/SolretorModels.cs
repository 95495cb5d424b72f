/*
 * Defines classes whose table and column mapping attributes tie them to database rows, along with
 * two unmapped classes that only carry data. GenelVardiya is the parent of four child collections;
 * each child row points back to it through GenelVardiyaId. Two classes, GenelVardiya and
 * GenelVardiyaCalismaSaati, work out their length from a start and end time of day, and a shift
 * may run past midnight. Every other class is a flat set of columns, and its constructor sets
 * string members to empty text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    #region General Shift
    /// <summary>
    /// A named shift with a start and end time of day, a sort number and an active flag. Its child
    /// lists hold per-day hours, linked working intervals, stations and operators.
    /// </summary>
    [Table("GenelVardiya")]
    public class GenelVardiya
    {
        [Column("Id")] public int Id { get; set; }
        [Required, MaxLength(100), Column("Ad")] public string Ad { get; set; }
        [Column("Baslangic")] public TimeSpan Baslangic { get; set; }
        [Column("Bitis")] public TimeSpan Bitis { get; set; }
        [Column("SiraNo")] public int SiraNo { get; set; }
        [Column("Aktif")] public bool Aktif { get; set; }

        public List<GenelVardiyaCalismaSaati> CalismaSaatleri { get; set; }
        public List<GenelVardiyaCalismaAraligi> CalismaAraliklari { get; set; }
        public List<GenelVardiyaIstasyon> Istasyonlar { get; set; }
        public List<GenelVardiyaOperator> Operatorler { get; set; }

        /// <summary>
        /// When the end is not later than the start, the shift is taken to cross midnight. An end
        /// equal to the start therefore counts as a full day, not as zero length.
        /// </summary>
        [NotMapped] public bool GunAsimiVarMi => Bitis <= Baslangic;
        /// <summary>
        /// For an overnight shift, the time left in the first day is added to the time used on the
        /// next. Example: 22:00 to 06:00 gives 24h - 22h + 6h = 8h, and 08:00 to 08:00 gives 24h. A
        /// same-day shift of 08:00 to 16:00 gives 8h. For start and end values within a day, the
        /// result is always more than zero and at most 24 hours.
        /// </summary>
        [NotMapped] public TimeSpan Sure => GunAsimiVarMi
            ? TimeSpan.FromDays(1) - Baslangic + Bitis
            : Bitis - Baslangic;

        /// <summary>
        /// Each child list starts empty, so a new shift can take children straight away and can be
        /// looped over without a null check. A new shift is active unless this is changed.
        /// </summary>
        public GenelVardiya()
        {
            Ad = string.Empty; Aktif = true;
            CalismaSaatleri = new List<GenelVardiyaCalismaSaati>();
            CalismaAraliklari = new List<GenelVardiyaCalismaAraligi>();
            Istasyonlar = new List<GenelVardiyaIstasyon>();
            Operatorler = new List<GenelVardiyaOperator>();
        }
        /// <summary>
        /// The colon is escaped because TimeSpan custom formats accept only escaped literal
        /// characters. hh is the hours part without whole days. Example: "Sabah (08:00 - 16:00)".
        /// </summary>
        public override string ToString() => $"{Ad} ({Baslangic:hh\\:mm} - {Bitis:hh\\:mm})";
    }

    /// <summary>
    /// Working hours for one day under a parent shift. These can differ from the parent's own start
    /// and end.
    /// </summary>
    [Table("GenelVardiyaCalismaSaati")]
    public class GenelVardiyaCalismaSaati
    {
        [Column("Id")] public int Id { get; set; }
        [Column("GenelVardiyaId")] public int GenelVardiyaId { get; set; }
        [Column("Gun")] public Gun Gun { get; set; }
        [Column("Baslangic")] public TimeSpan Baslangic { get; set; }
        [Column("Bitis")] public TimeSpan Bitis { get; set; }
        public GenelVardiya GenelVardiya { get; set; }
        /// <summary>
        /// This uses the same midnight rule as the parent, applied only to this row's own times.
        /// Example: 23:00 to 01:00 gives a length of 2h, whatever times the parent shift has.
        /// </summary>
        [NotMapped] public bool GunAsimiVarMi => Bitis <= Baslangic;
        [NotMapped] public TimeSpan Sure => GunAsimiVarMi
            ? TimeSpan.FromDays(1) - Baslangic + Bitis
            : Bitis - Baslangic;

        /// <summary>
        /// The three-argument constructor sets only the day and the times. Id and GenelVardiyaId
        /// stay at 0 until something assigns them.
        /// </summary>
        public GenelVardiyaCalismaSaati() { }
        public GenelVardiyaCalismaSaati(Gun gun, TimeSpan baslangic, TimeSpan bitis)
        { Gun = gun; Baslangic = baslangic; Bitis = bitis; }
    }

    /// <summary>
    /// A link row with no Id of its own. The two id columns tie one shift to one working interval,
    /// and the two navigation properties point to the rows those ids name.
    /// </summary>
    [Table("GenelVardiyaCalismaAraligi")]
    public class GenelVardiyaCalismaAraligi
    {
        [Column("GenelVardiyaId")] public int GenelVardiyaId { get; set; }
        [Column("CalismaAraligiId")] public int CalismaAraligiId { get; set; }
        public GenelVardiya GenelVardiya { get; set; }
        public CalismaAraligi CalismaAraligi { get; set; }
    }

    /// <summary>
    /// A link row that ties one shift to one station through the two id columns, with no separate
    /// Id.
    /// </summary>
    [Table("GenelVardiyaIstasyon")]
    public class GenelVardiyaIstasyon
    {
        [Column("GenelVardiyaId")] public int GenelVardiyaId { get; set; }
        [Column("IstasyonId")] public int IstasyonId { get; set; }
        public GenelVardiya GenelVardiya { get; set; }
        public Istasyon Istasyon { get; set; }
    }

    /// <summary>
    /// Assigns an operator, identified by OperatorNo, to a shift. The assignment can also name a
    /// station.
    /// </summary>
    [Table("GenelVardiyaOperator")]
    public class GenelVardiyaOperator
    {
        [Column("GenelVardiyaId")] public int GenelVardiyaId { get; set; }
        [Column("OperatorNo")] public int OperatorNo { get; set; }
        /// <summary>
        /// A null IstasyonId means the operator belongs to the shift without a set station. In that
        /// case the Istasyon navigation has no row to point to.
        /// </summary>
        [Column("IstasyonId")] public int? IstasyonId { get; set; }
        public GenelVardiya GenelVardiya { get; set; }
        public Operator Operator { get; set; }
        public Istasyon Istasyon { get; set; }
    }
    #endregion

    [Table("FATSERILOT")]
    public class FATSERILOT
    {
        [Column("ID")] public int ID { get; set; }
        [Column("TUR")] public int? TUR { get; set; }
        [MaxLength(101), Column("KOD")] public string KOD { get; set; }
        [MaxLength(51), Column("ACK")] public string ACK { get; set; }
        [Column("MIKTAR")] public double? MIKTAR { get; set; }
        [Column("FISREF")] public int? FISREF { get; set; }
        [Column("LINEREF")] public int? LINEREF { get; set; }
        [Column("SLTIP")] public short? SLTIP { get; set; }
        [Column("MREF")] public int? MREF { get; set; }
        [Column("SLREF")] public int? SLREF { get; set; }
        [Column("INTRANSREF")] public int? INTRANSREF { get; set; }
        [Column("INSLTRANSREF")] public int? INSLTRANSREF { get; set; }
        [Column("SONKULTAR")] public DateTime? SONKULTAR { get; set; }
        /// <summary>
        /// KOD and ACK start as empty text, while every numeric and date column stays null until
        /// set.
        /// </summary>
        public FATSERILOT() { KOD = string.Empty; ACK = string.Empty; }
    }

    [Table("GridViewList")]
    public class GridViewList
    {
        [Column("Id")] public int Id { get; set; }
        [MaxLength(100), Column("GridAdi")] public string GridAdi { get; set; }
        [Column("KullaniciId")] public int KullaniciId { get; set; }
        [Column("GridData")] public string GridData { get; set; }
        /// <summary>
        /// The grid type is stored through the GridViewModelTuru enum. GridData is a text column
        /// with no length limit, while GridAdi allows up to 100 characters.
        /// </summary>
        [Column("GridModelNo")] public GridViewModelTuru GridModelNo { get; set; }
        public GridViewList() { GridAdi = string.Empty; GridData = string.Empty; }
    }

    [Table("HariciVeriTanim")]
    public class HariciVeriTanim
    {
        [Column("Id")] public int Id { get; set; }
        [Required, MaxLength(100), Column("Aciklama")] public string Aciklama { get; set; }
        [Column("Tur")] public HariciVeriTanimTuru Tur { get; set; }
        /// <summary>
        /// The server, database, user name and password for an outside SQL Server source are all
        /// required and limited to 50 characters each.
        /// </summary>
        [Required, MaxLength(50), Column("SqlServerSunucu")] public string SqlServerSunucu { get; set; }
        [Required, MaxLength(50), Column("SqlServerVeritabani")] public string SqlServerVeritabani { get; set; }
        [Required, MaxLength(50), Column("SqlServerKullaniciAdi")] public string SqlServerKullaniciAdi { get; set; }
        [Required, MaxLength(50), Column("SqlServerParola")] public string SqlServerParola { get; set; }
        /// <summary>
        /// The query text has no Required or MaxLength attribute. An empty value therefore passes
        /// these attributes, and there is no length limit.
        /// </summary>
        [Column("SqlServerQuery")] public string SqlServerQuery { get; set; }
        [Column("OlusturanId")] public int OlusturanId { get; set; }
        [Column("OlusturmaTarihi")] public DateTime OlusturmaTarihi { get; set; }
        /// <summary>
        /// The creator and creation time are not nullable, but the changer and change time are.
        /// Null in both means no change has been recorded.
        /// </summary>
        [Column("DegistirenId")] public int? DegistirenId { get; set; }
        [Column("DegistirmeTarihi")] public DateTime? DegistirmeTarihi { get; set; }
        public HariciVeriTanim() { Aciklama = string.Empty; SqlServerSunucu = string.Empty; SqlServerVeritabani = string.Empty; SqlServerKullaniciAdi = string.Empty; SqlServerParola = string.Empty; SqlServerQuery = string.Empty; }
    }

    /// <summary>
    /// A plain data carrier with no table mapping. The string members are declared nullable, but
    /// the constructor starts each one as empty text, so they are null only if set that way later.
    /// </summary>
    public class HariciVeriEntegrasyonBOM
    {
        public string? MalzemeTuru { get; set; }
        public string? MalzemeKodu { get; set; }
        public string? MalzemeAdi { get; set; }
        public string? EkAciklama { get; set; }
        public double Miktar { get; set; }
        public string? Birim { get; set; }
        public double DovizTuru { get; set; }
        public double DovizliBirimFiyat { get; set; }
        public int FiyatKaynagiTrCode { get; set; }
        public double DovizTutar { get; set; }
        public string? DovizKuru { get; set; }
        public int Ambar { get; set; }
        public string? Siparis { get; set; }
        public string? Tarih { get; set; }
        public HariciVeriEntegrasyonBOM() { MalzemeTuru = string.Empty; MalzemeKodu = string.Empty; MalzemeAdi = string.Empty; EkAciklama = string.Empty; Birim = string.Empty; DovizKuru = string.Empty; Siparis = string.Empty; Tarih = string.Empty; }
    }

    /// <summary>
    /// A plain, unmapped record for one order line, holding customer, item, price, tax and currency
    /// fields as text or numbers.
    /// </summary>
    public class HariciVeriEntegrasyonSiparisDetay
    {
        public string? Tarih { get; set; }
        public string? BelgeNo { get; set; }
        public string? CariKodu { get; set; }
        public string? CariAdi { get; set; }
        public string? TelNo { get; set; }
        public string? OdemeSekli { get; set; }
        public string? MalzemeKodu { get; set; }
        public string? MalzemeAdi { get; set; }
        public double Miktar { get; set; }
        public string? Birim { get; set; }
        public double BirimFiyat { get; set; }
        public double Indirim { get; set; }
        public double NetTutar { get; set; }
        public double KdvOrani { get; set; }
        public string? Aciklama { get; set; }
        public string? MontajDurum { get; set; }
        public string? DovizKuru { get; set; }
        public string? DovizTuru { get; set; }
        public int Ambar { get; set; }
        public short LogoBekleme { get; set; }
        public short YeniCari { get; set; }
        public string? SatisElemaniKodu { get; set; }
        public string? VadeTarihi { get; set; }
        public string? TeslimKodu { get; set; }
        public int Uretildi { get; set; }
        /// <summary>
        /// Hatalar starts as an empty list, so messages can be added to a new instance without
        /// creating the list first.
        /// </summary>
        public List<string>? Hatalar { get; set; }
        public HariciVeriEntegrasyonSiparisDetay() { Tarih = string.Empty; BelgeNo = string.Empty; CariKodu = string.Empty; CariAdi = string.Empty; TelNo = string.Empty; OdemeSekli = string.Empty; MalzemeKodu = string.Empty; MalzemeAdi = string.Empty; Birim = string.Empty; Aciklama = string.Empty; MontajDurum = string.Empty; DovizKuru = string.Empty; DovizTuru = string.Empty; SatisElemaniKodu = string.Empty; VadeTarihi = string.Empty; TeslimKodu = string.Empty; Hatalar = new List<string>(); }
    }

    /// <summary>
    /// A flat row mapping in which every column except ID is nullable.
    /// </summary>
    [Table("FATIND")]
    public class FATIND
    {
        [Column("ID")] public int ID { get; set; }
        [Column("FREF")] public int? FREF { get; set; }
        [Column("SREF")] public int? SREF { get; set; }
        [Column("TIP")] public short? TIP { get; set; }
        [Column("SIRA")] public int? SIRA { get; set; }
        [Column("ITIP")] public short? ITIP { get; set; }
        [Column("IORN")] public double? IORN { get; set; }
        [Column("ITUT")] public double? ITUT { get; set; }
    }

    [Table("FISNO")]
    public class FISNO
    {
        [Column("ID")] public int ID { get; set; }
        [Column("FIRNO")] public int? FIRNO { get; set; }
        /// <summary>
        /// FTIP and FNO are both stored as text of up to 16 characters, and FIRNO is nullable.
        /// </summary>
        [MaxLength(16), Column("FTIP")] public string FTIP { get; set; }
        [MaxLength(16), Column("FNO")] public string FNO { get; set; }
        public FISNO() { FTIP = string.Empty; FNO = string.Empty; }
    }

    /// <summary>
    /// A flat row with a line reference, a quantity and a second reference, all nullable.
    /// </summary>
    [Table("FATURAURETIM")]
    public class FATURAURETIM
    {
        [Column("ID")] public int ID { get; set; }
        [Column("LINEREF")] public int? LINEREF { get; set; }
        [Column("MIKTAR")] public double? MIKTAR { get; set; }
        [Column("UREF")] public int? UREF { get; set; }
    }

    [Table("FILTRE")]
    public class FILTRE
    {
        [Column("ID")] public int ID { get; set; }
        /// <summary>
        /// The column is named user_, with a trailing underscore, and the property keeps the same
        /// name.
        /// </summary>
        [MaxLength(50), Column("user_")] public string user_ { get; set; }
        [MaxLength(5), Column("grup")] public string grup { get; set; }
        /// <summary>
        /// sira is text of up to five characters, so any ordering by it compares characters: "10"
        /// sorts before "9".
        /// </summary>
        [MaxLength(5), Column("sira")] public string sira { get; set; }
        [MaxLength(1000), Column("deger")] public string deger { get; set; }
        [MaxLength(50), Column("tip")] public string tip { get; set; }
        /// <summary>
        /// NO is a short that cannot be null, unlike the string columns around it, which start as
        /// empty text.
        /// </summary>
        [Column("NO")] public short NO { get; set; }
        [MaxLength(50), Column("ACK")] public string ACK { get; set; }
        public FILTRE() { user_ = string.Empty; grup = string.Empty; sira = string.Empty; deger = string.Empty; tip = string.Empty; ACK = string.Empty; }
    }

    [Table("GRUP")]
    public class GRUP
    {
        /// <summary>
        /// This lower-case id is the only key-like column. CNT and TIP are nullable shorts.
        /// </summary>
        [Column("id")] public int id { get; set; }
        [Column("CNT")] public short? CNT { get; set; }
        [Column("TIP")] public short? TIP { get; set; }
        [MaxLength(50), Column("KOD")] public string KOD { get; set; }
        [MaxLength(50), Column("ACK")] public string ACK { get; set; }
        public GRUP() { KOD = string.Empty; ACK = string.Empty; }
    }

    /// <summary>
    /// Property names differ from the column names (Id for ID, Kod for KOD, Aciklama for ACK), so
    /// the Column attributes are what link them. Aktif starts false on a new instance, unlike in
    /// GenelVardiya.
    /// </summary>
    [Table("HAREKETOZELKOD")]
    public class HareketOzelKodu
    {
        [Column("ID")] public int Id { get; set; }
        [Required, MaxLength(100), Column("KOD")] public string Kod { get; set; }
        [Required, MaxLength(200), Column("ACK")] public string Aciklama { get; set; }
        [Column("AKTIF")] public bool Aktif { get; set; }
        public HareketOzelKodu() { Kod = string.Empty; Aciklama = string.Empty; }
    }
}
