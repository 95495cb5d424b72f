/*
 * Maps a RECETEDETAY row: one consumption line of a recipe, tied to its Recete through RREF and
 * ordered by SIRANO. It carries the ERP item reference and texts, the unit set and unit, the
 * quantity with its FIRE values, cost in local and foreign currency, markup, warehouse and variant
 * texts, and three dimensions, each with its own unit id. The constructor sets only the strings,
 * to empty text; numbers start at zero and nullable columns at null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("RECETEDETAY")]//[ERP Temsili Tablo]
    public class ReceteSarf
    {
        [Column("ID")] public int Id { get; set; }

        [Column("RREF")] public int ReceteId { get; set; }

        /// <summary>
        /// SiraNo is declared short, so it holds values up to 32767.
        /// </summary>
        [Column("SIRANO")] public short SiraNo { get; set; }

        [Column("TUR")] public SarfTuru Tur { get; set; }

        [Column("REF")] public int SarfERPId { get; set; }

        /// <summary>
        /// The length caps here (25, 100, 201 and 201) bound what validation and the schema accept
        /// for the code and the three description texts.
        /// </summary>
        [MaxLength(25)] [Column("KOD")] public string SarfKodu { get; set; }

        [MaxLength(100)] [Column("ACK")] public string SarfAciklamasi { get; set; }

        [MaxLength(201)] [Column("ACK2")] public string SarfAciklamasi2 { get; set; }

        [MaxLength(201)] [Column("ACK3")] public string SarfAciklamasi3 { get; set; }

        [Column("IZLEME")] public MalzemeIzlemeTuru MalzemeIzlemeTuru { get; set; }

        [Column("MALZEME_TURU")] public MalzemeTuru MalzemeTuru { get; set; }

        [Column("CARPAN1")] public double Carpan1 { get; set; }

        [Column("CARPAN2")] public double Carpan2 { get; set; }

        [Column("UREF")] public int BirimSetiId { get; set; }

        [Column("BREF")] public int BirimId { get; set; }

        [MaxLength(20)] [Column("BIRIM")] public string Birim { get; set; }

        /// <summary>
        /// Miktar, FireOrani and FireMiktari are stored independently; no code here derives one
        /// from the others.
        /// </summary>
        [Column("MIKTAR")] public double Miktar { get; set; }

        [Column("FIRE")] public double FireOrani { get; set; }

        [Column("FIREM")] public double FireMiktari { get; set; }

        [Column("FYT")] public SarfMaliyetTuru MaliyetTuru { get; set; }

        /// <summary>
        /// Local amounts are non-nullable doubles, while the D-prefixed foreign-currency columns
        /// are nullable and stay null until set; DKUR is not nullable and starts at 0.
        /// </summary>
        [Column("FIYAT")] public double BirimMaliyet { get; set; }

        [Column("DFIYAT")] public double? BirimMaliyetDoviz { get; set; }

        [Column("TUTAR")] public double Maliyet { get; set; }

        [Column("DTUTAR")] public double? MaliyetDoviz { get; set; }

        [Column("DTUR")] public short? DovizTuru { get; set; }

        [Column("DTARIH")] public DateTime? DovizTarihi { get; set; }

        [Column("DKUR")] public double DovizKuru { get; set; }

        /// <summary>
        /// MarkUp is a nullable enum, so a line may carry no markup type and, separately, no
        /// MarkUpOrani.
        /// </summary>
        [Column("MRKP")] public MarkupTuru? MarkUp { get; set; }

        [Column("MRKPORAN")] public double? MarkUpOrani { get; set; }

        [Column("PAKETMIKTARI")] public int? PaketMiktari { get; set; }

        [Column("HAREKETOZELKODID")] public int? HareketOzelKodId { get; set; }

        [MaxLength(150)] [Column("AMBAR")] public string Ambar { get; set; }

        [MaxLength(150)] [Column("EKACK")] public string EkAciklama { get; set; }

        [MaxLength(25)] [Column("VARIANT_CODE")] public string VaryantKodu { get; set; }

        [MaxLength(51)] [Column("VARIANT_NAME")] public string VaryantAdi { get; set; }

        [Column("SBK")] public bool SevkiyatBilesenKontrol { get; set; }

        [Column("MASRAF_CARPAN")]
        public double MasrafCarpani { get; set; } //FİZİKSEL KARŞILIĞI YOK. SONRADAN TRANSFER EDİLİYOR.

        [Column("MasrafMerkeziId")]
        public int MasrafMerkeziId { get; set; }//FİZİKSEL KARŞILIĞI YOK. SONRADAN TRANSFER EDİLİYOR.

        [Column("URUNGIRDITUR")]
        public GirdiTur GirdiTur { get; set; }

        /// <summary>
        /// Each dimension pairs with its own unit id column, so En, Boy and Yukseklik may use
        /// different units; all start at 0.
        /// </summary>
        [Column("EN")]
        public double En { get; set; }

        [Column("BOY")]
        public double Boy { get; set; }

        [Column("YUKSEKLIK")]
        public double Yukseklik { get; set; }

        [Column("EN_BIRIMID")]
        public int EnBirimId { get; set; }

        [Column("BOY_BIRIMID")]
        public int BoyBirimId { get; set; }

        [Column("YUKSEKLIK_BIRIMID")]
        public int YukseklikBirimId { get; set; }

        /// <summary>
        /// This navigation points to the owning recipe and pairs with ReceteId under the usual
        /// Entity Framework naming convention.
        /// </summary>
        public Recete Recete { get; set; }

        public ReceteSarf()
        {
            SarfKodu = string.Empty;
            SarfAciklamasi = string.Empty;
            SarfAciklamasi2 = string.Empty;
            SarfAciklamasi3 = string.Empty;
            Birim = string.Empty;
            Ambar = string.Empty;
            EkAciklama = string.Empty;
            VaryantKodu = string.Empty;
            VaryantAdi = string.Empty;
        }
    }
}
