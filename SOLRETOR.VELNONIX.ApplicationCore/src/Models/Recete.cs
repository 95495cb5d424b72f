/*
 * Entity mapped to the RECETE table, made of header columns plus three child lists. The
 * constructor puts an empty string in every string property and empty lists in Mamuller, Sarflar
 * and RotaPlanlari, so none of them is null on a new instance. Nullable numbers and both DateTime?
 * fields start null. The remaining numbers, bools and enums start at zero, false or the enum's
 * zero value. ReceteMamul rows link back to a header through ReceteId, stored in RREF, and through
 * their Recete navigation.
 */
using System;
using System.Collections.Generic;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("RECETE")]
    public class Recete
    {
        #region Ana Bilgiler
        [Column("ID")]
        public int Id { get; set; }
        /// <summary>
        /// This is a short, not a bool like Aktif on ProsesKaliteKontrolFormu and
        /// ReceteOlcumCihazi, so code testing it must compare numbers.
        /// </summary>
        [Column("ACTIVE")]
        public short Aktif { get; set; }
        [MaxLength(5), Column("FIRMNR")]
        public string FirmaNo { get; set; }
        [MaxLength(25), Column("RKOD")]
        public string ReceteKodu { get; set; }
        [MaxLength(200), Column("RACK")]
        public string ReceteAciklamasi { get; set; }
        /// <summary>
        /// MKOD, MACK and MBIRIM keep their column names as property names, as do the nullable
        /// MBREF, MBRSET and MFIYAT. The three nullable ones are null until set, unlike the
        /// non-nullable double totals below, which start at 0.
        /// </summary>
        [MaxLength(25), Column("MKOD")]
        public string MKOD { get; set; }
        [MaxLength(60), Column("MACK")]
        public string MACK { get; set; }
        [MaxLength(25), Column("MBIRIM")]
        public string MBIRIM { get; set; }
        [Column("MBREF")]
        public int? MBREF { get; set; }
        [Column("MBRSET")]
        public int? MBRSET { get; set; }
        [Column("MFIYAT")]
        public double? MFIYAT { get; set; }
        [Column("MALTOP")]
        public double MaliyetMalzemeToplam { get; set; }
        [Column("MASTOP")]
        public double MaliyetMasrafToplam { get; set; }
        [Column("GENTOP")]
        public double MaliyetGenelToplam { get; set; }
        /// <summary>
        /// MREF is a string of up to 20 characters here, while ReceteMamul maps a column of the
        /// same name to an int. Values cannot be copied between them without conversion.
        /// </summary>
        [MaxLength(20), Column("MREF")]
        public string MREF { get; set; }
        [Column("INO")]
        public int IsyeriNo { get; set; }
        [MaxLength(150), Column("ISYERI")]
        public string Isyeri { get; set; }
        /// <summary>
        /// Property and column names do not line up in this group: UretimAmbarNo is ANO,
        /// SarfFireAmbari is AMBAR and UretimAmbari is UAMBAR.
        /// </summary>
        [Column("ANO")]
        public int UretimAmbarNo { get; set; }
        [MaxLength(150), Column("AMBAR")]
        public string SarfFireAmbari { get; set; }
        [MaxLength(150), Column("UAMBAR")]
        public string UretimAmbari { get; set; }
        [Column("MKHREF")]
        public int? MuhasebeKarsiHesapId { get; set; }
        [MaxLength(25), Column("MKHKOD")]
        public string MuhasebeKarsiHesapKodu { get; set; }
        [MaxLength(100), Column("MKHACK")]
        public string MuhasebeKarsiHesapAciklamasi { get; set; }
        [Column("USDTOP")]
        public double MaliyetToplamDoviz { get; set; }
        [Column("EURTOP")]
        public double MaliyetToplamEURO { get; set; }
        [Column("PRTIP")]
        public short? ParaBirimiTur { get; set; }
        [MaxLength(150), Column("FBR")]
        public string Fabrika { get; set; }
        [MaxLength(50), Column("GRUP1")]
        public string OzelKod1 { get; set; }
        [MaxLength(50), Column("GRUP2")]
        public string OzelKod2 { get; set; }
        [MaxLength(50), Column("GRUP3")]
        public string OzelKod3 { get; set; }
        /// <summary>
        /// The constructor does not set this, so a new instance holds the enum's zero value.
        /// </summary>
        [Column("MIKTAR_HESAP_BIRIMI")]
        public MamulMiktarHesaplamaBirimi MiktarHesaplamaBirimi { get; set; }
        [MaxLength(50), Column("DOSYAVT")]
        public string DosyaVeritabani { get; set; }
        [Column("CRREF")]
        public int? CariERPId { get; set; }
        [MaxLength(50), Column("CRKOD")]
        public string CariKod { get; set; }
        [MaxLength(300), Column("UNVAN")]
        public string CariUnvan { get; set; }
        /// <summary>
        /// This and KaliteKontrolFormReferanslari hold references as a single string of up to 200
        /// characters, not as relations. Any splitting or lookup of them happens outside this
        /// class.
        /// </summary>
        [MaxLength(200), Column("ETIKET_TASARIM_ID")]
        public string EtiketTasarimReferanslari { get; set; }
        [MaxLength(200), Column("KKFORMID")]
        public string KaliteKontrolFormReferanslari { get; set; }
        [Column("ETIKET_ACK")]
        public string EtiketAciklamaSatirlari { get; set; }
        /// <summary>
        /// Text of up to 8000 characters, kept apart from the integer TarifId in TARIFID. The
        /// constructor sets only this text, leaving TarifId at 0.
        /// </summary>
        [MaxLength(8000), Column("TARIF")]
        public string Tarif { get; set; }
        /// <summary>
        /// Nullable int in MAMULSARFHESAP. It is separate from the enum MamulSarfHesaplamaYonu in
        /// MAMULSARFHESAPSEC, and both are stored.
        /// </summary>
        [Column("MAMULSARFHESAP")]
        public int? MamuldenSarfHesaplamaTuru { get; set; }
        [Column("RECETEPATLAT")]
        public bool UrunAgaciOlustur { get; set; }
        [Column("RECETEONAY")]
        public bool ReceteOnayi { get; set; }
        [Column("RECETEONAY_ACK")]
        public string ReceteOnayAciklamasi { get; set; }
        [Column("RECETE_TUR")]
        public ReceteTuru ReceteTuru { get; set; }
        [Column("MAMULSARFHESAPSEC")]
        public MamulSarfHesaplamaYonu MamulSarfHesaplamaYonu { get; set; }
        [Column("TARIFID")]
        public int TarifId { get; set; }
        /// <summary>
        /// Both dates are nullable and not set here, so a new record has neither until a caller
        /// fills them in.
        /// </summary>
        [Column("KayitTarihi")]
        public DateTime? KayitTarihi { get; set; }
        [Column("DegistirmeTarihi")]
        public DateTime? DegistirmeTarihi { get; set; }
		/// <summary>
		/// The three MasrafMerkeziId columns are plain ints without navigations, and each starts at
		/// 0.
		/// </summary>
		[Column("MamulMasrafMerkeziId")]
        public int MamulMasrafMerkeziId { get; set; }
        [Column("SarfMasrafMerkeziId")]
        public int SarfMasrafMerkeziId { get; set; }
        [Column("MuhasebeMasrafMerkeziId")]
        public int MuhasebeMasrafMerkeziId { get; set; }
		#endregion

		#region Navigational Properties
		public List<ReceteMamul> Mamuller { get; set; }
        public List<ReceteSarf> Sarflar { get; set; }
        public List<ReceteRotaPlani> RotaPlanlari { get; set; }
        #endregion
        public Recete()
        {
            this.FirmaNo = string.Empty;
            this.ReceteKodu = string.Empty;
            this.ReceteAciklamasi = string.Empty;
            this.MKOD = string.Empty;
            this.MACK = string.Empty;
            this.MBIRIM = string.Empty;
            this.MREF = string.Empty;
            this.Isyeri = string.Empty;
            this.SarfFireAmbari = string.Empty;
            this.UretimAmbari = string.Empty;
            this.MuhasebeKarsiHesapKodu = string.Empty;
            this.MuhasebeKarsiHesapAciklamasi = string.Empty;
            this.Fabrika = string.Empty;
            this.OzelKod1 = string.Empty;
            this.OzelKod2 = string.Empty;
            this.OzelKod3 = string.Empty;
            this.DosyaVeritabani = string.Empty;
            this.CariKod = string.Empty;
            this.CariUnvan = string.Empty;
            this.EtiketTasarimReferanslari = string.Empty;
            this.KaliteKontrolFormReferanslari = string.Empty;
            this.EtiketAciklamaSatirlari = string.Empty;
            this.Tarif = string.Empty;
            this.ReceteOnayAciklamasi = string.Empty;
            this.Mamuller = new List<ReceteMamul>();
            this.Sarflar = new List<ReceteSarf>();
            this.RotaPlanlari = new List<ReceteRotaPlani>();
        }

    }
}
