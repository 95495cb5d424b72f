/*
 * Data class for one barcode row tied to an item, a variant and a unit line by integer references,
 * with two navigation objects for the item and unit; it derives from ManipulatableModel.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models
{
    public class LG_FFF_UNITBARCODE : ManipulatableModel
    {
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; } // Primary Key

        public int ITMUNITAREF { get; set; } // Malzeme Birimi Referansı

        [JsonPropertyName("malzemeId")]
        public int ITEMREF { get; set; } // Malzeme Referansı

        [JsonPropertyName("varyantId")]
        public int VARIANTREF { get; set; } // Varyant Referansı

        [JsonPropertyName("birimId")]
        public int UNITLINEREF { get; set; } // Birim Referansı

        [JsonPropertyName("satirNo")]
        public short LINENR { get; set; }

        /// <summary>
        /// MaxLength(101) limits BARCODE for validation and schema generation; it has no
        /// initializer, so it stays null until set.
        /// </summary>
        [MaxLength(101)]
        [JsonPropertyName("barkod")]
        public string BARCODE { get; set; }

        public short SITEID { get; set; }

        public int ORGLOGICREF { get; set; }

        public UNITBARCODE_TYP TYP { get; set; } // Barkod Tipi

        public short WBARCODESHIFT { get; set; }

        [MaxLength(51)]
        public string GLOBALID { get; set; }

        /// <summary>
        /// NotMapped keeps ITEMS and UNITSETL out of the database mapping, so loading this entity
        /// from the database leaves them null; they still appear in JSON as malzeme and birim.
        /// </summary>
        [NotMapped]
        [JsonPropertyName("malzeme")]
        public LG_FFF_ITEMS ITEMS { get; set; } // Navigation Property

        [NotMapped]
        [JsonPropertyName("birim")]
        public LG_FFF_UNITSETL UNITSETL { get; set; } // Navigation Property
    }
}
