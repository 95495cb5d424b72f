using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models
{
    /// <summary>
    /// One line of a payment plan (LG_&lt;FirmNr&gt;_PAYLINES). DAY_, MOUNTH and YEAR_ hold the due
    /// offset as text such as "+30"; FORMULA holds the share of the amount, such as "P4/2".
    /// </summary>
    public class LG_FFF_PAYLINES
    {
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; }

        [JsonPropertyName("odemePlaniId")]
        public int PAYPLANREF { get; set; }

        [JsonPropertyName("satirNo")]
        public short LINENO_ { get; set; }

        [MaxLength(11)]
        [JsonPropertyName("gun")]
        public string DAY_ { get; set; }

        [MaxLength(11)]
        [JsonPropertyName("ay")]
        public string MOUNTH { get; set; }

        [MaxLength(11)]
        [JsonPropertyName("yil")]
        public string YEAR_ { get; set; }

        [MaxLength(101)]
        [JsonPropertyName("formul")]
        public string FORMULA { get; set; }

        [JsonPropertyName("odemeTuru")]
        public short PAYMENTTYPE { get; set; }
    }
}
