using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models
{
    /// <summary>
    /// One unit of an item (LG_&lt;FirmNr&gt;_ITMUNITA). It points to a line of the item's unit set
    /// through UNITLINEREF; CONVFACT1 and CONVFACT2 form the ratio between this unit and the main
    /// unit, as on LG_FFF_UNITSETL.
    /// </summary>
    public class LG_FFF_ITMUNITA
    {
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; }

        [JsonPropertyName("malzemeId")]
        public int ITEMREF { get; set; }

        [JsonPropertyName("satirNo")]
        public short LINENR { get; set; }

        [JsonPropertyName("birimId")]
        public int UNITLINEREF { get; set; }

        [JsonPropertyName("varyantId")]
        public int VARIANTREF { get; set; }

        /// <summary>
        /// 1 when the unit may be used in material management, purchasing and sales.
        /// </summary>
        public short MTRLCLAS { get; set; }
        public short PURCHCLAS { get; set; }
        public short SALESCLAS { get; set; }

        [JsonPropertyName("carpan1")]
        public double CONVFACT1 { get; set; }

        [JsonPropertyName("carpan2")]
        public double CONVFACT2 { get; set; }

        [JsonPropertyName("en")]
        public double WIDTH { get; set; }

        [JsonPropertyName("boy")]
        public double LENGTH { get; set; }

        [JsonPropertyName("yukseklik")]
        public double HEIGHT { get; set; }

        [JsonPropertyName("agirlik")]
        public double WEIGHT { get; set; }

        [JsonPropertyName("enTurId")]
        public int WIDTHREF { get; set; }

        [JsonPropertyName("boyTurId")]
        public int LENGTHREF { get; set; }

        [JsonPropertyName("yukseklikTurId")]
        public int HEIGHTREF { get; set; }

        [JsonPropertyName("agirlikTurId")]
        public int WEIGHTREF { get; set; }

        /// <summary>
        /// Unit (weighed) barcode of the main unit and the shift applied when it is read.
        /// </summary>
        [MaxLength(51)]
        [JsonPropertyName("birimliBarkod")]
        public string WBARCODE { get; set; }

        [JsonPropertyName("birimliBarkodKaydirma")]
        public short WBARCODESHIFT { get; set; }

        [JsonPropertyName("kayitDurumu")]
        public short RECSTATUS { get; set; }

        /// <summary>
        /// Barcodes written with the unit when an item is added; not a column.
        /// </summary>
        [NotMapped]
        [JsonPropertyName("barkodlar")]
        public List<LG_FFF_UNITBARCODE> Barkodlar { get; set; }

        public LG_FFF_ITMUNITA()
        {
            Barkodlar = new List<LG_FFF_UNITBARCODE>();
        }

        /// <summary>
        /// Quantity in this unit from a main-unit quantity: qty * CONVFACT1 / CONVFACT2, as on
        /// LG_FFF_UNITSETL. With factors 12 and 1, 2 main units give 24.
        /// </summary>
        public double AltBirimMiktariniHesapla(double anaBirimMiktari)
        {
            if (CONVFACT2 == 0)
                throw new InvalidOperationException($"Birim çarpanı 0 olduğu için birim miktar dönüşümü yapılamaz. Malzeme birimi Id: {LOGICALREF}.");

            return anaBirimMiktari * CONVFACT1 / CONVFACT2;
        }
    }
}
