/*
 * Maps one row of the PL_URETIM table to a plain object through data-annotation attributes: each
 * property's Column attribute names its column, MaxLength sets string limits, and nullable types
 * mark columns that may hold NULL. The computed RevizyonNoMetni and Guncel values are marked
 * NotMapped, so they are worked out from stored columns each time they are read and are never
 * saved. Two lists hold the related PlanlananUretimMamul and PlanlananUretimSarf rows. The
 * constructor fills the string properties with empty strings and creates both lists, so a new
 * instance starts with no null strings or lists.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// Column names come only from the Column attributes, so renaming a C# property leaves the
    /// mapping unchanged, while editing a Column string moves the property to a different column.
    /// </summary>
    [Table("PL_URETIM")]
    public class PlanlananUretim
    {
        /// <summary>
        /// Under Entity Framework's naming convention, a property named Id is the key. A new
        /// instance has Id 0 until the row is stored.
        /// </summary>
        [Column("ID")]
        public int Id { get; set; }
        [Column("URETIM_REF")]
        public int UretimId { get; set; }
        /// <summary>
        /// DataAnnotations validation checks MaxLength. Where the schema is built from this model,
        /// it also sets the column size. A value with 11 characters here fails validation.
        /// </summary>
        [MaxLength(10)]
        [Column("FIRMNR")]
        public string FirmaNo { get; set; }
        [Column("INO")]
        public int? IsyeriNo { get; set; }
        [Column("ANO")]
        public int? AmbarNo { get; set; }
        [Column("TARIH")]
        public DateTime? KayitTarihi { get; set; }
        [MaxLength(25)]
        [Column("UNO")]
        public string UretimNo { get; set; }
        [Column("UACK")]
        public string UretimAciklamasi { get; set; }
        /// <summary>
        /// Durum is a non-nullable enum, so a new instance holds the enum's zero value. By default
        /// the column stores the enum's underlying number, not its name.
        /// </summary>
        [Column("DRM")]
        public UretimDurumu Durum { get; set; }
        [Column("BTARIH")]
        public DateTime? BaslangicTarihi { get; set; }
        [Column("ETARIH")]
        public DateTime? BitisTarihi { get; set; }
        [Column("TTARIH")]
        public DateTime? TerminTarihi { get; set; }
        [MaxLength(25)]
        [Column("RREF")]
        public string ReceteId { get; set; }
        [MaxLength(25)]
        [Column("RKOD")]
        public string ReceteKodu { get; set; }
        [MaxLength(200)]
        [Column("RACK")]
        public string ReceteAciklamasi { get; set; }
        [MaxLength(25)]
        [Column("RMKOD")]
        public string RMKOD { get; set; }
        [MaxLength(150)]
        [Column("RMACK")]
        public string RMACK { get; set; }
        [MaxLength(25)]
        [Column("MBIRIM")]
        public string MBIRIM { get; set; }
        [Column("MBREF")]
        public int? MBREF { get; set; }
        [Column("MBRSET")]
        public int? MBRSET { get; set; }
        [Column("MFIYAT")]
        public double? MFIYAT { get; set; }
        [MaxLength(25)]
        [Column("RMREF")]
        public string RMREF { get; set; }
        [MaxLength(150)]
        [Column("ISYERI")]
        public string Isyeri { get; set; }
        [MaxLength(150)]
        [Column("AMBAR")]
        public string SarfFireAmbari { get; set; }
        [MaxLength(150)]
        [Column("UAMBAR")]
        public string UretimAmbari { get; set; }
        [Column("MIKTAR")]
        public double? Miktar { get; set; }
        [Column("MALTOP")]
        public double? MaliyetMalzemeToplam { get; set; }
        [Column("MASTOP")]
        public double? MaliyetMasrafToplam { get; set; }
        [Column("GENTOP")]
        public double? MaliyetGenelToplam { get; set; }
        /// <summary>
        /// The compiler warns at every read or write of this property. The UTOP column is still
        /// mapped, so its value is still loaded and saved next to EkMaliyetToplam.
        /// </summary>
        [Obsolete("Bu alan ek maliyet tutarı için kullanılıyordu. Ek maliyet tutarı ayrı bir alanda (EkMaliyetToplam) tutuluyor. Bu alanın ileride kullanımının bırakılması planlanıyor.")]
        [Column("UTOP")]
        public double? EkMaliyet { get; set; }
        [MaxLength(25)]
        [Column("SIPNO")]
        public string SiparisNo { get; set; }
        [MaxLength(25)]
        [Column("CRKOD")]
        public string CariKod { get; set; }
        [MaxLength(150)]
        [Column("UNVAN")]
        public string CariUnvan { get; set; }
        [MaxLength(10)]
        [Column("SOZKOD")]
        public string SarfFisiOzelKodu { get; set; }
        [MaxLength(10)]
        [Column("FOZKOD")]
        public string FireFisiOzelKodu { get; set; }
        [MaxLength(10)]
        [Column("UOZKOD")]
        public string UretimdenGirisFisiOzelKodu { get; set; }
        [MaxLength(10)]
        [Column("MOZKOD")]
        public string MuhasebeFisiOzelKodu { get; set; }
        [MaxLength(10)]
        [Column("SYKOD")]
        public string SarfFisiYetkiKodu { get; set; }
        [MaxLength(10)]
        [Column("FYKOD")]
        public string FireFisiYetkiKodu { get; set; }
        [MaxLength(10)]
        [Column("UYKOD")]
        public string UretimdenGirisFisiYetkiKodu { get; set; }
        [MaxLength(10)]
        [Column("MYKOD")]
        public string MuhasebeFisiYetkiKodu { get; set; }
        [MaxLength(100)]
        [Column("BNO")]
        public string BelgeNo { get; set; }
        [MaxLength(50)]
        [Column("ACK2")]
        public string UretimAciklamasi2 { get; set; }
        [MaxLength(50)]
        [Column("ACK3")]
        public string UretimAciklamasi3 { get; set; }
        [MaxLength(50)]
        [Column("ACK4")]
        public string UretimAciklamasi4 { get; set; }
        [MaxLength(20)]
        [Column("DIZNO")]
        public string DokumanIzlemeNo { get; set; }
        [Column("EVTH")]
        public short? EkVergiTutariHesaplansin { get; set; }
        [Column("LFIS")]
        public short? ERPFisiIslendi { get; set; }
        /// <summary>
        /// RequiredAttribute rejects empty strings unless AllowEmptyStrings is set. The constructor
        /// sets GrupNo to an empty string, so a new instance fails validation until GrupNo gets a
        /// non-empty value.
        /// </summary>
        [Required]
        [MaxLength(500)]
        [Column("GRNO")]
        public string GrupNo { get; set; }
        [Column("MKHREF")]
        public int? MuhasebeKarsiHesapId { get; set; }
        [MaxLength(25)]
        [Column("MKHKOD")]
        public string MuhasebeKarsiHesapKodu { get; set; }
        [MaxLength(100)]
        [Column("MKHACK")]
        public string MuhasebeKarsiHesapAciklamasi { get; set; }
        [Column("UYNT")]
        public short? UYNT { get; set; }
        [MaxLength(101)]
        [Column("PRJ")]
        public string ProjeKodu { get; set; }
        [Column("USDTOP")]
        public double? MaliyetToplamDoviz { get; set; }
        [Column("EURTOP")]
        public double? MaliyetToplamEURO { get; set; }
        [Column("PRTIP")]
        public short? ParaBirimiTur { get; set; }
        [MaxLength(10)]
        [Column("BSAAT")]
        public string BaslangicSaati { get; set; }
        [MaxLength(10)]
        [Column("ESAAT")]
        public string BitisSaati { get; set; }
        [Column("DTUR")]
        public short? DovizTuru { get; set; }
        [Column("DKUR")]
        public double? DovizKuru { get; set; }
        [Column("AMBFIS")]
        public short? AMBFIS { get; set; }
        [MaxLength(150)]
        [Column("FBR")]
        public string Fabrika { get; set; }
        [MaxLength(50)]
        [Column("TEKLIFKOD")]
        public string TeklifNo { get; set; }
        [Column("TEKLIFREF")]
        public int? TeklifId { get; set; }
        [Column("SARFMIK")]
        public double? SarfToplamMiktari { get; set; }
        [Column("EKTOP")]
        public double? EkMaliyetToplam { get; set; }
        [Column("MALREF")]
        public short? MALREF { get; set; }
        [MaxLength(50)]
        [Column("OZKOD1")]
        public string OzelKod1 { get; set; }
        [MaxLength(50)]
        [Column("OZKOD2")]
        public string OzelKod2 { get; set; }
        [MaxLength(50)]
        [Column("OZKOD3")]
        public string OzelKod3 { get; set; }
        /// <summary>
        /// The nullable enum lets the KONTROLBIRIMI column be NULL. The non-nullable enums, such as
        /// MiktarHesaplamaBirimi below, fall back to their zero member when nothing is assigned.
        /// </summary>
        [Column("KONTROLBIRIMI")]
        public UretimKontrolBirimi? CikisKontrolBirimi { get; set; }
        [Column("RSTSIPREF")]
        public int? SOLRETORProjeId { get; set; }
        [Column("Statu")]
        public int? StatuId { get; set; }
        [Column("MIKTAR_HESAP_BIRIMI")]
        public MamulMiktarHesaplamaBirimi MiktarHesaplamaBirimi { get; set; }
        [Column("ANAURETIMID")]
        public int? UstUretimId { get; set; }
        [MaxLength(250)]
        [Column("EKACK")]
        public string EkAciklama { get; set; }
        [MaxLength(50)]
        [Column("DOSYAVT")]
        public string DosyaVeritabani { get; set; }
        [Column("DEPOKONTROL")]
        public short? DepoKontrol { get; set; }
        [MaxLength(200)]
        [Column("ETIKET_TASARIM_ID")]
        public string EtiketTasarimReferanslari { get; set; }
        [MaxLength(200)]
        [Column("KKFORMID")]
        public string KaliteKontrolFormReferanslari { get; set; }
        /// <summary>
        /// No MaxLength is given here, unlike most neighbouring strings, so the model sets no
        /// length limit on ETIKET_ACK.
        /// </summary>
        [Column("ETIKET_ACK")]
        public string EtiketAciklamaSatirlari { get; set; }
        /// <summary>
        /// At 8000 characters, this is the largest length limit on the entity. Tarif is a string
        /// column that is separate from the integer TarifId further down.
        /// </summary>
        [MaxLength(8000)]
        [Column("TARIF")]
        public string Tarif { get; set; }
        [Column("PDRM")]
        public UretimPlanlamaDurumu? PlanlamaDurumu { get; set; }
        [Column("URETIMTURU")]
        public VarsayilanUretimTuru? UretimTuru { get; set; }
        [Column("MAMULSARFHESAP")]
        public int? MamulSarfHesaplamaTuru { get; set; }
        [MaxLength(50)]
        [Column("MUSSIPNO")]
        public string MusteriSiparisNumarasi { get; set; }
        [MaxLength(25)]
        [Column("ANAURETIMNO")]
        public string AnaUretimNo { get; set; }
        [MaxLength(100)]
        [Column("HRKTOZELKOD")]
        public string HareketOzelKodu { get; set; }
        [Column("KALITEKONTROL")]
        public short? KALITEKONTROL { get; set; }
        [Column("IHRACATVARMI")]
        public bool? IhracatYapiliyorMu { get; set; }
        [MaxLength(50)]
        [Column("IHRACATACK")]
        public string IhracatAciklamasi { get; set; }
        /// <summary>
        /// The properties from here to RevizyonNo are non-nullable value types, so their columns
        /// must not hold NULL when rows are read. A new instance starts with 0 or false in each of
        /// them.
        /// </summary>
        [Column("REZERVDURUM")]
        public short RezerveDurumu { get; set; }
        [Column("RECETEONAY")]
        public bool ReceteOnayi { get; set; }
        [Column("KALITEKONTROLSONUC")]
        public short KaliteKontrolSonuc { get; set; }
        [Column("MAMULSARFHESAPSEC")]
        public MamulSarfHesaplamaYonu MamulSarfHesaplamaYonu { get; set; }
        [Column("UretimdenGirisCikisEsitlikDurum")]
        public UretimdenGirisCikisEsitlikDurumu UretimdenGirisCikisEsitlikDurumu { get; set; }
        /// <summary>
        /// TarifId defaults to 0 on a new instance, even though Tarif starts as an empty string.
        /// The two are not linked by any code in this class.
        /// </summary>
        [Column("TARIFID")]
        public int TarifId { get; set; }
        [MaxLength(21)]
        [Column("UretimIzlemeNo")]
        public string UretimIzlemeNo { get; set; }
        [Column("DonemNo")]
        public short DonemNo { get; set; }
        [Column("MamulMasrafMerkeziId")]
        public int MamulMasrafMerkeziId { get; set; }
        [Column("SarfMasrafMerkeziId")]
        public int SarfMasrafMerkeziId { get; set; }
        [Column("MuhasebeMasrafMerkeziId")]
        public int MuhasebeMasrafMerkeziId { get; set; }
        [Column("RevizyonNo")]
        public int RevizyonNo { get; set; }
        [Column("PlanlanmaTarihi")]
        public DateTime? PlanlanmaTarihi { get; set; }
        [Column("PlanlayanKullaniciId")]
        public int? PlanlayanKullaniciId { get; set; }
        /// <summary>
        /// IslemId is a nullable Guid, so rows without a value load as null rather than as
        /// Guid.Empty.
        /// </summary>
        [Column("IslemId")]
        public Guid? IslemId { get; set; }
        /// <summary>
        /// OncekiPlanId is a plain nullable integer column with no navigation property, so loading
        /// a row never brings in the record it refers to.
        /// </summary>
        [Column("OncekiPlanRef")]
        public int? OncekiPlanId { get; set; }
        /// <summary>
        /// A value in GeriAlmaTarihi is the only thing that makes Guncel false. GeriAlanKullaniciId
        /// and GeriAlmaGerekcesi have no effect on it.
        /// </summary>
        [Column("GeriAlmaTarihi")]
        public DateTime? GeriAlmaTarihi { get; set; }
        [Column("GeriAlanKullaniciId")]
        public int? GeriAlanKullaniciId { get; set; }
        [MaxLength(500)]
        [Column("GeriAlmaGerekcesi")]
        public string GeriAlmaGerekcesi { get; set; }
        /// <summary>
        /// The custom "00" format pads to at least two digits: 3 gives "03", 12 gives "12", 123
        /// gives "123" and -4 gives "-04". Being NotMapped, the result is never stored.
        /// </summary>
        [NotMapped]
        public string RevizyonNoMetni => RevizyonNo.ToString("00");
        /// <summary>
        /// Guncel is true while GeriAlmaTarihi is null and turns false once a date is set. It is
        /// NotMapped, so a LINQ query sent to the database can't use it and has to test
        /// GeriAlmaTarihi directly.
        /// </summary>
        [NotMapped]
        public bool Guncel => !GeriAlmaTarihi.HasValue;
        /// <summary>
        /// These list-typed properties are collection navigations by Entity Framework convention.
        /// Unless a query includes them, they keep the empty lists made by the constructor rather
        /// than being null.
        /// </summary>
        public List<PlanlananUretimMamul> Mamuller { get; set; }
        public List<PlanlananUretimSarf> Sarflar { get; set; }
        /// <summary>
        /// The initial values apply only to objects built in code. When a row is loaded, the column
        /// values overwrite them after the constructor runs, so a NULL column still yields a null
        /// string.
        /// </summary>
        public PlanlananUretim()
        {
            // With empty-string defaults, string methods and comparisons on a new instance don't
            // throw NullReferenceException. Code that tests for an unset value has to check for an
            // empty string as well as for null.
            FirmaNo = string.Empty;
            UretimNo = string.Empty;
            UretimAciklamasi = string.Empty;
            ReceteId = string.Empty;
            ReceteKodu = string.Empty;
            ReceteAciklamasi = string.Empty;
            RMKOD = string.Empty;
            RMACK = string.Empty;
            MBIRIM = string.Empty;
            RMREF = string.Empty;
            Isyeri = string.Empty;
            SarfFireAmbari = string.Empty;
            UretimAmbari = string.Empty;
            SiparisNo = string.Empty;
            CariKod = string.Empty;
            CariUnvan = string.Empty;
            SarfFisiOzelKodu = string.Empty;
            FireFisiOzelKodu = string.Empty;
            UretimdenGirisFisiOzelKodu = string.Empty;
            MuhasebeFisiOzelKodu = string.Empty;
            SarfFisiYetkiKodu = string.Empty;
            FireFisiYetkiKodu = string.Empty;
            UretimdenGirisFisiYetkiKodu = string.Empty;
            MuhasebeFisiYetkiKodu = string.Empty;
            BelgeNo = string.Empty;
            UretimAciklamasi2 = string.Empty;
            UretimAciklamasi3 = string.Empty;
            UretimAciklamasi4 = string.Empty;
            DokumanIzlemeNo = string.Empty;
            GrupNo = string.Empty;
            MuhasebeKarsiHesapKodu = string.Empty;
            MuhasebeKarsiHesapAciklamasi = string.Empty;
            ProjeKodu = string.Empty;
            BaslangicSaati = string.Empty;
            BitisSaati = string.Empty;
            Fabrika = string.Empty;
            TeklifNo = string.Empty;
            OzelKod1 = string.Empty;
            OzelKod2 = string.Empty;
            OzelKod3 = string.Empty;
            EkAciklama = string.Empty;
            DosyaVeritabani = string.Empty;
            // The rollback reason starts empty. It plays no part in Guncel, which depends only on
            // GeriAlmaTarihi.
            GeriAlmaGerekcesi = string.Empty;
            EtiketTasarimReferanslari = string.Empty;
            KaliteKontrolFormReferanslari = string.Empty;
            EtiketAciklamaSatirlari = string.Empty;
            Tarif = string.Empty;
            MusteriSiparisNumarasi = string.Empty;
            AnaUretimNo = string.Empty;
            HareketOzelKodu = string.Empty;
            IhracatAciklamasi = string.Empty;
            UretimIzlemeNo = string.Empty;
            // Both lists are created here, so callers can add related rows right away. These
            // objects are replaced if a loader or caller assigns new lists.
            Mamuller = new List<PlanlananUretimMamul>();
            Sarflar = new List<PlanlananUretimSarf>();
        }
    }
}
