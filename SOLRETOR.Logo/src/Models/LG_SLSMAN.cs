/*
 * Data class for one row with code, description, position, contact details and firm number,
 * exposed to JSON under the listed keys; it derives from ManipulatableModel.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models
{
    public class LG_SLSMAN : ManipulatableModel
    {
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; }

        [MaxLength(25)]
        [JsonPropertyName("kod")]
        public string CODE { get; set; }

        [MaxLength(51)]
        [JsonPropertyName("aciklama")]
        public string DEFINITION_ { get; set; }

        [JsonPropertyName("tur")]
        public short CARDTYPE { get; set; }

        [MaxLength(11)]
        [JsonPropertyName("ozelKod")]
        public string SPECODE { get; set; }

        [MaxLength(11)]
        [JsonPropertyName("yetkiKodu")]
        public string CYPHCODE { get; set; }

        [MaxLength(11)]
        [JsonPropertyName("pozisyon")]
        public string POSITION_ { get; set; }

        /// <summary>
        /// ACTIVE is a short flag, not a bool; nothing here restricts it to particular values.
        /// </summary>
        [JsonPropertyName("aktif")]
        public short ACTIVE { get; set; }

        /// <summary>
        /// SITEID, ORGLOGICREF, USERID, DEPTID, DIVISID and TYP have no JsonPropertyName, so their
        /// JSON names follow the serializer's naming settings.
        /// </summary>
        public int SITEID { get; set; }

        public int ORGLOGICREF { get; set; }

        public short USERID { get; set; }

        public short DEPTID { get; set; }

        public short DIVISID { get; set; }

        [JsonPropertyName("firmaNo")]
        public short FIRMNR { get; set; }

        public short TYP { get; set; }

        [MaxLength(31)]
        [JsonPropertyName("telefonNo")]
        public string TELNUMBER { get; set; }

        /// <summary>
        /// MaxLength(251) bounds EMAILADDR length only; no address format is checked.
        /// </summary>
        [MaxLength(251)]
        [JsonPropertyName("email")]
        public string EMAILADDR { get; set; }
    }
}
