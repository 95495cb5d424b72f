/*
 * Defines a record mapped to the TEKLIF table, with one property per column and each column name
 * given by a Column attribute rather than by the property name. MaxLength attributes bound the
 * string columns, and nullable value types mark columns that may hold no value. The constructor
 * sets every string property to an empty string and creates the two child lists, so a new instance
 * can be filled and read without null checks on those members. Nothing in the class computes or
 * checks values; totals, dates and codes are stored as given.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// The Column attributes below fix each column name, so renaming a property leaves the table
    /// untouched, while editing a Column string points the property at another column.
    /// </summary>
    [Table("TEKLIF")]
    public class Teklif
    {
        /// <summary>
        /// Id is one of only six non-nullable numeric or boolean properties, along with
        /// ReceteOnayi, TarifId and the three MasrafMerkeziId values; it is 0 on a new instance.
        /// </summary>
        [Column("ID")]
        public int Id { get; set; }

        /// <summary>
        /// MaxLength(10) is the limit validation checks against; an 11-character value fails
        /// validation rather than being cut short here.
        /// </summary>
        [MaxLength(10)]
        [Column("FIRMNR")]
        public string FirmaNo { get; set; }

        /// <summary>
        /// Nullable ints stay null on a new instance, so code reading INO or AmbarNo must handle a
        /// missing value separately from 0.
        /// </summary>
        [Column("INO")]
        public int? INO { get; set; }

        [Column("ANO")]
        public int? AmbarNo { get; set; }

        [Column("TARIH")]
        public DateTime? KayitTarihi { get; set; }

        [MaxLength(25)]
        [Column("UNO")]
        public string TeklifNumarasi { get; set; }

        [MaxLength(200)]
        [Column("UACK")]
        public string TeklifAciklamasi { get; set; }

        /// <summary>
        /// Durum holds a UretimDurumu value, stored through the enum's underlying number; if its
        /// members carry implicit values, reordering them changes what existing rows mean.
        /// </summary>
        [Column("DRM")]
        public UretimDurumu? Durum { get; set; }

        /// <summary>
        /// The start, end and due dates are separate nullable DateTime values, and their clock
        /// times are kept apart in BaslangicSaati and BitisSaati as strings.
        /// </summary>
        [Column("BTARIH")]
        public DateTime? BaslangicTarihi { get; set; }

        [Column("ETARIH")]
        public DateTime? BitisTarihi { get; set; }

        [Column("TTARIH")]
        public DateTime? TerminTarihi { get; set; }

        /// <summary>
        /// ReceteId is a string of up to 25 characters despite its name, and starts empty rather
        /// than null.
        /// </summary>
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

        /// <summary>
        /// Prices, quantities and totals are double, so binary rounding applies: adding 0.1 and 0.2
        /// gives 0.30000000000000004, not 0.3, which matters when comparing totals for equality.
        /// </summary>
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
        public double? MIKTAR { get; set; }

        /// <summary>
        /// MALTOP, MASTOP, GENTOP, UTOP and TEKTOP are stored as given; nothing here derives them
        /// from MIKTAR, MFIYAT or each other, so whatever writes one must keep the rest consistent.
        /// </summary>
        [Column("MALTOP")]
        public double? MALTOP { get; set; }

        [Column("MASTOP")]
        public double? MASTOP { get; set; }

        [Column("GENTOP")]
        public double? GENTOP { get; set; }

        [Column("UTOP")]
        public double? UTOP { get; set; }

        [Column("TEKTOP")]
        public double? TEKTOP { get; set; }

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

        [MaxLength(16)]
        [Column("BNO")]
        public string BelgeNo { get; set; }

        [MaxLength(50)]
        [Column("ACK2")]
        public string TeklifAciklamasi2 { get; set; }

        [MaxLength(50)]
        [Column("ACK3")]
        public string TeklifAciklamasi3 { get; set; }

        [MaxLength(50)]
        [Column("ACK4")]
        public string TeklifAciklamasi4 { get; set; }

        [MaxLength(20)]
        [Column("DIZNO")]
        public string DokumanIzlemeNo { get; set; }

        [Column("EVTH")]
        public short? EkVergiTutariHesaplansin { get; set; }

        [Column("LFIS")]
        public short? ERPFisiIslendi { get; set; }

        [MaxLength(500)]
        [Column("GRNO")]
        public string GRNO { get; set; }

        [Column("MKHREF")]
        public int? MKHREF { get; set; }

        [MaxLength(25)]
        [Column("MKHKOD")]
        public string MKHKOD { get; set; }

        [MaxLength(100)]
        [Column("MKHACK")]
        public string MKHACK { get; set; }

        [Column("UYNT")]
        public short? UYNT { get; set; }

        [MaxLength(101)]
        [Column("PRJ")]
        public string ProjeKodu { get; set; }

        [Column("USDTOP")]
        public double? USDTOP { get; set; }

        [Column("EURTOP")]
        public double? EURTOP { get; set; }

        [Column("TUSDTOP")]
        public double? TUSDTOP { get; set; }

        [Column("TEURTOP")]
        public double? TEURTOP { get; set; }

        [Column("PRTIP")]
        public short? PRTIP { get; set; }

        /// <summary>
        /// Times are strings of up to 10 characters with no format enforced here, so they must be
        /// parsed before being combined with BaslangicTarihi or BitisTarihi.
        /// </summary>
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

        [Column("FATDRM")]
        public short? FATDRM { get; set; }

        [Column("FATFYTDRM")]
        public short? FATFYTDRM { get; set; }

        [Column("INDORN")]
        public double? IndirimOrani { get; set; }

        [Column("INDTUTAR")]
        public double? IndirimTutari { get; set; }

        [Column("MARJ")]
        public double? Marj { get; set; }

        [MaxLength(50)]
        [Column("DOSYAVT")]
        public string DosyaVeritabani { get; set; }

        [MaxLength(200)]
        [Column("ETIKET_TASARIM_ID")]
        public string ETIKET_TASARIM_ID { get; set; }

        [MaxLength(200)]
        [Column("KKFORMID")]
        public string KKFORMID { get; set; }

        /// <summary>
        /// ETIKET_ACK is the only string here without a MaxLength, so annotation-based validation
        /// sets no length limit on it.
        /// </summary>
        [Column("ETIKET_ACK")]
        public string ETIKET_ACK { get; set; }

        [MaxLength(8000)]
        [Column("TARIF")]
        public string Tarif { get; set; }

        [MaxLength(50)]
        [Column("MUSSIPNO")]
        public string MusteriSiparisNumarasi { get; set; }

        [MaxLength(50)]
        [Column("YETKI")]
        public string Yetki { get; set; }

        /// <summary>
        /// ReceteOnayi is a plain bool, so a new instance is false and there is no state for an
        /// unknown value.
        /// </summary>
        [Column("RECETEONAY")]
        public bool ReceteOnayi { get; set; }

        /// <summary>
        /// TarifId and the three MasrafMerkeziId values are non-nullable, so 0 is what a new
        /// instance carries when none is assigned.
        /// </summary>
        [Column("TARIFID")]
        public int TarifId { get; set; }

        [Column("MamulMasrafMerkeziId")]
        public int MamulMasrafMerkeziId { get; set; }

        [Column("SarfMasrafMerkeziId")]
        public int SarfMasrafMerkeziId { get; set; }

        [Column("MuhasebeMasrafMerkeziId")]
        public int MuhasebeMasrafMerkeziId { get; set; }

        /// <summary>
        /// Mamuller and Sarflar have no Column attribute; they hold the related TeklifMamul and
        /// TeklifSarf objects.
        /// </summary>
        public List<TeklifMamul> Mamuller { get; set; }

        public List<TeklifSarf> Sarflar { get; set; }

        /// <summary>
        /// Only reference-type members are set here; nullable properties stay null and the
        /// non-nullable ones keep 0 or false.
        /// </summary>
        public Teklif()
        {
            FirmaNo = string.Empty;
            TeklifNumarasi = string.Empty;
            TeklifAciklamasi = string.Empty;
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
            TeklifAciklamasi2 = string.Empty;
            TeklifAciklamasi3 = string.Empty;
            TeklifAciklamasi4 = string.Empty;
            DokumanIzlemeNo = string.Empty;
            GRNO = string.Empty;
            MKHKOD = string.Empty;
            MKHACK = string.Empty;
            ProjeKodu = string.Empty;
            BaslangicSaati = string.Empty;
            BitisSaati = string.Empty;
            Fabrika = string.Empty;
            DosyaVeritabani = string.Empty;
            ETIKET_TASARIM_ID = string.Empty;
            KKFORMID = string.Empty;
            ETIKET_ACK = string.Empty;
            Tarif = string.Empty;
            MusteriSiparisNumarasi = string.Empty;
            Yetki = string.Empty;
            // The lists are created empty so callers can Add to them at once; the public setters
            // still allow them to be replaced, including with null.
            Mamuller = new List<TeklifMamul>();
            Sarflar = new List<TeklifSarf>();
        }
    }
}
