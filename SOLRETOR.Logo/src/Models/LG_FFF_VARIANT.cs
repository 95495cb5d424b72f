/*
 * Data class for one variant row tied to an item through ITEMREF and to a unit set through
 * UNITSETREF, carrying codes, names, special codes, tolerances and flag fields; it derives from
 * ManipulatableModel and holds no logic.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models
{
    public class LG_FFF_VARIANT : ManipulatableModel
    {
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; }

        [JsonPropertyName("malzemeId")]
        public int ITEMREF { get; set; }

        /// <summary>
        /// CARDTYPE is typed as the ITEMS_CARDTYPE enum. Its JSON form under tur follows how the
        /// serializer writes enums: numbers, unless a string converter is registered.
        /// </summary>
        [JsonPropertyName("tur")]
        public ITEMS_CARDTYPE CARDTYPE { get; set; }

        [MaxLength(25)]
        [JsonPropertyName("kod")]
        public string CODE { get; set; }

        [MaxLength(51)]
        [JsonPropertyName("aciklama")]
        public string NAME { get; set; }

        /// <summary>
        /// ACTIVE is a short, not a bool, so JSON aktif carries a number and any value is accepted.
        /// </summary>
        [JsonPropertyName("aktif")]
        public short ACTIVE { get; set; }

        [MaxLength(11)]
        [JsonPropertyName("ozelKod")]
        public string SPECODE { get; set; }

        [MaxLength(11)]
        [JsonPropertyName("yetkiKodu")]
        public string CYPHCODE { get; set; }

        [JsonPropertyName("birimSetiId")]
        public int UNITSETREF { get; set; }

        /// <summary>
        /// Properties from here on with no JsonPropertyName take their JSON names from the
        /// serializer's naming settings; NAME2, SPECODE2 to SPECODE5 and STGRPCODE are the
        /// exceptions.
        /// </summary>
        public int QCCSETREF { get; set; }

        public short TEXTINC { get; set; }

        public short SITEID { get; set; }

        public int ORGLOGICREF { get; set; }

        public short USEDINPERIODS { get; set; }

        [MaxLength(25)]
        public string ORGLOGOID { get; set; }

        public short CREATEDIN { get; set; }

        [MaxLength(37)]
        public string GUID { get; set; }

        [MaxLength(201)]
        [JsonPropertyName("aciklama2")]
        public string NAME2 { get; set; }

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

        [MaxLength(25)]
        [JsonPropertyName("grupKodu")]
        public string STGRPCODE { get; set; }

        [MaxLength(101)]
        public string PRODUCERCODE { get; set; }

        public short IMAGEINC { get; set; }

        [MaxLength(25)]
        public string GTIPCODE { get; set; }

        public double PORDAMNTTOLERANCE { get; set; }

        public double SORDAMNTTOLERANCE { get; set; }

        public short IMAGE2INC { get; set; }
    }
}
