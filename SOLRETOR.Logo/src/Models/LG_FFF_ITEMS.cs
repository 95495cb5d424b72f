using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models
{
    /// <summary>
    /// Item card (LG_&lt;FirmNr&gt;_ITEMS). Only the columns the program reads or writes are mapped;
    /// an insert leaves the other columns to the table defaults.
    /// </summary>
    public class LG_FFF_ITEMS : ManipulatableModel
    {
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; }

        [JsonPropertyName("aktif")]
        public ACTIVE ACTIVE { get; set; }

        [JsonPropertyName("tur")]
        public ITEMS_CARDTYPE CARDTYPE { get; set; }

        [MaxLength(25)]
        [JsonPropertyName("kod")]
        public string CODE { get; set; }

        [MaxLength(51)]
        [JsonPropertyName("aciklama")]
        public string NAME { get; set; }

        [MaxLength(201)]
        [JsonPropertyName("aciklama2")]
        public string NAME3 { get; set; }

        [MaxLength(201)]
        [JsonPropertyName("aciklama3")]
        public string NAME4 { get; set; }

        [MaxLength(17)]
        [JsonPropertyName("grupKodu")]
        public string STGRPCODE { get; set; }

        [MaxLength(25)]
        [JsonPropertyName("ureticiKodu")]
        public string PRODUCERCODE { get; set; }

        [MaxLength(11)]
        [JsonPropertyName("ozelKod")]
        public string SPECODE { get; set; }

        [MaxLength(11)]
        [JsonPropertyName("ozelKod2")]
        public string SPECODE2 { get; set; }

        [MaxLength(11)]
        [JsonPropertyName("ozelKod3")]
        public string SPECODE3 { get; set; }

        [MaxLength(11)]
        [JsonPropertyName("ozelKod4")]
        public string SPECODE4 { get; set; }

        [MaxLength(11)]
        [JsonPropertyName("ozelKod5")]
        public string SPECODE5 { get; set; }

        [MaxLength(11)]
        [JsonPropertyName("yetkiKodu")]
        public string CYPHCODE { get; set; }

        /// <summary>
        /// Usage flags: 1 when the card may be used in purchasing, sales and material management.
        /// </summary>
        public short PURCHBRWS { get; set; }
        public short SALESBRWS { get; set; }
        public short MTRLBRWS { get; set; }

        /// <summary>
        /// VAT rates: VAT is the purchase rate, SELLVAT and RETURNVAT the sales and sales-return
        /// rates, SELLPRVAT and RETURNPRVAT the retail ones.
        /// </summary>
        [JsonPropertyName("kdv")]
        public double VAT { get; set; }
        public double SELLVAT { get; set; }
        public double RETURNVAT { get; set; }
        public double SELLPRVAT { get; set; }
        public double RETURNPRVAT { get; set; }

        [JsonPropertyName("izleme")]
        public ITEMS_TRACKTYPE TRACKTYPE { get; set; }

        /// <summary>
        /// 1 when stock locations (bins) are tracked for the item.
        /// </summary>
        [JsonPropertyName("stokYeriTakibi")]
        public short LOCTRACKING { get; set; }

        [JsonPropertyName("birimSetiId")]
        public int UNITSETREF { get; set; }

        [JsonPropertyName("markaId")]
        public int MARKREF { get; set; }

        /// <summary>
        /// 1 when the item has variants.
        /// </summary>
        [JsonPropertyName("varyantli")]
        public short CANCONFIGURE { get; set; }

        /// <summary>
        /// Shelf life, counted in the unit SHELFDATE names (day, week, month, year).
        /// </summary>
        [JsonPropertyName("rafOmru")]
        public double SHELFLIFE { get; set; }

        [JsonPropertyName("rafOmruBirimi")]
        public ITEMS_SHELFDATE SHELFDATE { get; set; }

        [MaxLength(25)]
        [JsonPropertyName("gtipKodu")]
        public string GTIPCODE { get; set; }

        [MaxLength(37)]
        public string GUID { get; set; }

        /// <summary>
        /// Stok yeri (lokasyon) takibi yapılıyor mu?
        /// </summary>
        public bool StokYeriTakibiVarMi()
        {
            return LOCTRACKING == 1;
        }
    }
}
