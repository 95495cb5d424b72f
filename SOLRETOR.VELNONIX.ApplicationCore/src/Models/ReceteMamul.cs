/*
 * Child row of a Recete, mapped to RECETEMAMUL and linked by ReceteId in RREF and by the Recete
 * navigation. It stores every value as given: nothing here computes one column from another.
 * Values such as MiktarM2 and MiktarM3 must therefore be kept consistent by the code that writes
 * them. The constructor sets every string property to empty. Numbers, bools and enums start at
 * zero or false, and the nullable ones start at null.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("RECETEMAMUL")]
    public class ReceteMamul
    {
        #region Ana Bilgiler
        [Column("ID")]
        public int Id { get; set; }
        [Column("TUR")]
        public MamulTuru Tur { get; set; }
        [Column("RREF")]
        public int ReceteId { get; set; }
        /// <summary>
        /// MamulERPId is the int in MREF. MamulKodu and MamulAciklamasi are separate copies held in
        /// MKOD and MACK.
        /// </summary>
        [Column("MREF")]
        public int MamulERPId { get; set; }
        [MaxLength(25), Column("MKOD")]
        public string MamulKodu { get; set; }
        [MaxLength(60), Column("MACK")]
        public string MamulAciklamasi { get; set; }
        /// <summary>
        /// MACK2 and MACK3 allow 201 characters, against 60 for MACK.
        /// </summary>
        [MaxLength(201), Column("MACK2")]
        public string MamulAciklamasi2 { get; set; }
        [MaxLength(201), Column("MACK3")]
        public string MamulAciklamasi3 { get; set; }
        [Column("CARPAN1")]
        public double Carpan1 { get; set; }
        [Column("CARPAN2")]
        public double Carpan2 { get; set; }
        [Column("IZLEME")]
        public MalzemeIzlemeTuru MalzemeIzlemeTuru { get; set; }
        [Column("MALZEME_TURU")]
        public MalzemeTuru MalzemeTuru { get; set; }
        [Column("MBRSET")]
        public int BirimSetiId { get; set; }
        [Column("MBREF")]
        public int BirimId { get; set; }
        [MaxLength(25), Column("MBIRIM")]
        public string Birim { get; set; }
        [Column("MIKTAR")]
        public double Miktar { get; set; }
        [Column("MFIYAT")]
        public double Maliyet { get; set; }
        [Column("DMFIYAT")]
        public double MaliyetDoviz { get; set; }
        /// <summary>
        /// Stored as given, with no range check in this class.
        /// </summary>
        [Column("ORAN")]
        public double MaliyetDagitimOrani { get; set; }
        [MaxLength(50), Column("ISTKOD")]
        public string Istasyon { get; set; }
        [Column("ISSIRA")]
        public int? IslemSira { get; set; }
        [MaxLength(150), Column("AMBAR")]
        public string Ambar { get; set; }
        [Column("MIKORAN")]
        public double? MiktarOran { get; set; }
        /// <summary>
        /// En, Boy and Yukseklik each pair with a unit id column: EN_BIRIMID, BOY_BIRIMID and
        /// YUKSEKLIK_BIRIMID. These start at 0, like the measures.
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
        /// MiktarM2 and MiktarM3 are stored columns, not derived from En, Boy and Yukseklik in this
        /// class.
        /// </summary>
        [Column("MIKTAR_M2")]
        public double MiktarM2 { get; set; }
        [Column("MIKTAR_M3")]
        public double MiktarM3 { get; set; }
        [Column("PAKETMIKTARI")]
        public int? PaketMiktari { get; set; }
        [MaxLength(150), Column("EKACK")]
        public string EkAciklama { get; set; }
        [MaxLength(25), Column("VARIANT_CODE")]
        public string VaryantKodu { get; set; }
        [MaxLength(51), Column("VARIANT_NAME")]
        public string VaryantAdi { get; set; }
        /// <summary>
        /// Bool in RTZ, false on a new instance since the constructor leaves it unset.
        /// </summary>
        [Column("RTZ")]
        public bool RotaTamamlamaZorunluluk { get; set; }
        [Column("MasrafMerkeziId")]
        public int MasrafMerkeziId { get; set; }
        #endregion
        #region Navigational Properties
        public Recete Recete { get; set; }
        #endregion
        public ReceteMamul()
        {
            this.MamulKodu = string.Empty;
            this.MamulAciklamasi = string.Empty;
            this.MamulAciklamasi2 = string.Empty;
            this.MamulAciklamasi3 = string.Empty;
            this.Birim = string.Empty;
            this.Istasyon = string.Empty;
            this.Ambar = string.Empty;
            this.EkAciklama = string.Empty;
            this.VaryantKodu = string.Empty;
            this.VaryantAdi = string.Empty;
        }

    }
}
