using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models
{
    /// <summary>
    /// Stock location (bin) of a warehouse (LG_&lt;FirmNr&gt;_LOCATION); INVENNR is the warehouse
    /// number the location belongs to.
    /// </summary>
    public class LG_FFF_LOCATION
    {
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; }

        [JsonPropertyName("ambarNo")]
        public short INVENNR { get; set; }

        [MaxLength(25)]
        [JsonPropertyName("kod")]
        public string CODE { get; set; }

        [MaxLength(51)]
        [JsonPropertyName("aciklama")]
        public string NAME { get; set; }
    }
}
