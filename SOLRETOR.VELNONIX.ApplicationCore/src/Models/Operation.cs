/*
 * Entity classes for Operasyon, its OperasyonIstasyon links to Istasyon ids, and its
 * OperasyonEkSure rows. Besides mapped columns, Operasyon has helpers that turn its start-time
 * limits into TimeSpan values through SureHesaplayici. Other helpers turn the nullable
 * MiktarBagimlilikDurumu integer into an OperasyonMiktarBagimlilikTuru value and its display text.
 * OperasyonIstasyon pairs an OperasyonId with an IstasyonId as a composite key, and
 * OperasyonEkSure rows refer back through OperasyonId.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("OPERASYON")]
    public class Operasyon
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("NO")]
        public int No { get; set; }

        [MaxLength(100)]
        [Column("ACK")]
        public string Aciklama { get; set; }

        [Column("ISTID")]
        public int? IstasyonId { get; set; }

        [MaxLength(100)]
        [Column("IST")]
        public string Istasyon { get; set; }

        [Column("FASON")]
        public short? Fason { get; set; }

        [Column("SURE")]
        public int? Sure { get; set; }

        [Column("DEF")]
        public short DEF { get; set; }

        [Column("ACT")]
        public short Aktif { get; set; }

        [Column("DEL")]
        public short DEL { get; set; }

        /// <summary>
        /// SureGun through SureSaniye are separate integer columns beside the nullable Sure;
        /// nothing in this class combines them.
        /// </summary>
        [Column("SUREGUN")]
        public int SureGun { get; set; }

        [Column("SURESAAT")]
        public int SureSaat { get; set; }

        [Column("SUREDAKIKA")]
        public int SureDakika { get; set; }

        [Column("SURESANIYE")]
        public int SureSaniye { get; set; }

        /// <summary>
        /// OperatorIdleri and KaliteKontrolFormIdleri are single strings limited to 200 characters;
        /// this class does not parse them.
        /// </summary>
        [MaxLength(200)]
        [Column("OPRTLST")]
        public string OperatorIdleri { get; set; }

        [Column("MIKTARBAGILDURUM")]
        public int? MiktarBagimlilikDurumu { get; set; }

        /// <summary>
        /// Unlike the other strings, this one has no MaxLength, so its length is bounded only by
        /// the column definition.
        /// </summary>
        [Column("RENKKODLARI")]
        public string RenkKodlari { get; set; }

        [Column("ARGB")]
        public int? ARGB { get; set; }

        [Column("UBT")]
        public bool UrunBazliTakip { get; set; }

        [Column("RTZ")]
        public bool RotaTamamlamaZorunlulugu { get; set; }

        [Column("CalismaAralariniSureyeDahilEt")]
        public bool CalismaAralariniSureyeDahilEt { get; set; }

        [Column("OperatorBagimli")]
        public bool OperatorBagimli { get; set; }

        [MaxLength(200)]
        [Column("KKFORMID")]
        public string KaliteKontrolFormIdleri { get; set; }

        [Column("KaliteKontrolSevk")]
        public bool KaliteKontrolZorunluluguUretimdenGiris { get; set; }

        [Column("KALITEKONTROL")]
        public short? KaliteKontrolZorunluluguIsEmriTamamlama { get; set; }

        [Column("OzelProses")]
        public bool OzelProses { get; set; }

        /// <summary>
        /// MinBaslamaSuresi and MaksBaslamaSuresi share one unit, BaslamaSuresiBirimi, and no rule
        /// here keeps Min at or below Maks.
        /// </summary>
        [Column("MinBaslamaSuresi")]
        public int MinBaslamaSuresi { get; set; }

        [Column("MaksBaslamaSuresi")] 
        public int MaksBaslamaSuresi { get; set; }

        [Column("BaslamaSuresiBirimi")]
        public SureBirimi BaslamaSuresiBirimi { get; set; }

        public Operasyon()
        {
            Aciklama = string.Empty;
            Istasyon = string.Empty;
            OperatorIdleri = string.Empty;
            RenkKodlari = string.Empty;
            KaliteKontrolFormIdleri = string.Empty;
            // With Dakika as the default unit, start limits set on a new Operasyon are read as
            // minutes unless the unit is changed.
            BaslamaSuresiBirimi = SureBirimi.Dakika;
        }

        /// <summary>
        /// Converts the stored number using BaslamaSuresiBirimi through
        /// SureHesaplayici.SureyeCevir. Changing the unit changes the result of both this method
        /// and MaksBaslamaSuresiAl, while the stored numbers stay the same.
        /// </summary>
        public TimeSpan MinBaslamaSuresiAl()
        {
            return SureHesaplayici.SureyeCevir(MinBaslamaSuresi, BaslamaSuresiBirimi);
        }

        public TimeSpan MaksBaslamaSuresiAl()
        {
            return SureHesaplayici.SureyeCevir(MaksBaslamaSuresi, BaslamaSuresiBirimi);
        }

        public OperasyonMiktarBagimlilikTuru MiktarBagimlilikTuruAl()
        {
            // A null column becomes 0 before the cast, so null and 0 resolve the same way.
            var miktarBagimlilikDegeri = (OperasyonMiktarBagimlilikTuru)(MiktarBagimlilikDurumu ?? default(int));

            // Any stored integer with no matching enum member, such as 99 when no member has that
            // value, falls back to Bagimsiz instead of returning an undefined enum value.
            if (Enum.IsDefined(typeof(OperasyonMiktarBagimlilikTuru), miktarBagimlilikDegeri) == false)
            {
                return OperasyonMiktarBagimlilikTuru.Bagimsiz;
            }

            return miktarBagimlilikDegeri;
        }

        public string MiktarBagimlilikDurumAciklamasiAl()
        {
            // Built on MiktarBagimlilikTuruAl, so null or unknown stored values still get
            // Bagimsiz's display text.
            return EnumExtensions.ToDisplayString(MiktarBagimlilikTuruAl());
        }

        public override string ToString()
        {
            // No 10 with Aciklama "X" gives "10: X".
            return $"{No}: {Aciklama}";
        }
    }

    [Table("OperasyonIstasyon")]
    public class OperasyonIstasyon
    {
        /// <summary>
        /// Both properties carry Key, so together they form a composite key, with Order placing
        /// OperasyonId first; there is one row per OperasyonId and IstasyonId pair.
        /// </summary>
        [Key, Column("OperasyonId", Order = 1)]
        public int OperasyonId { get; set; }

        [Key, Column("IstasyonId", Order = 2)]
        public int IstasyonId { get; set; }

        public Operasyon Operasyon;
    }

    [Table("OperasyonEkSure")]
    public class OperasyonEkSure
    {
        [Column("Id")]
        public int Id { get; set; }

        [Column("OperasyonId")]
        public int OperasyonId { get; set; }

        [Column("Sira")]
        public int Sira { get; set; }

        [Column("SureTuru")]
        public EkSureTuru SureTuru { get; set; }

        [Column("Sure")]
        public double Sure { get; set; }

        [Column("SureBirimi")]
        public SureBirimi SureBirimi { get; set; }

        [Column("HesaplamaTuru")]
        public EkSureHesaplamaTuru HesaplamaTuru { get; set; }

        [Column("Miktar")]
        public double Miktar { get; set; }

        [MaxLength(200)]
        [Column("Aciklama")]
        public string Aciklama { get; set; }

        /// <summary>
        /// The defaults give a Diger entry in Dakika units, with Sabit calculation and Miktar 1, so
        /// a row created without further settings still has a defined unit and a nonzero Miktar.
        /// </summary>
        public OperasyonEkSure()
        {
            SureTuru = EkSureTuru.Diger;
            SureBirimi = SureBirimi.Dakika;
            HesaplamaTuru = EkSureHesaplamaTuru.Sabit;
            Miktar = 1;
            Aciklama = string.Empty;
        }
    }
}
