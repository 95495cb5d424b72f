using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models
{
    /// <summary>
    /// Payment plan card (LG_&lt;FirmNr&gt;_PAYPLANS); its lines are in LG_FFF_PAYLINES and are
    /// loaded into PAYLINES only when asked for.
    /// </summary>
    public class LG_FFF_PAYPLANS : ManipulatableModel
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

        [MaxLength(11)]
        [JsonPropertyName("ozelKod")]
        public string SPECODE { get; set; }

        [NotMapped]
        [JsonPropertyName("satirlar")]
        public List<LG_FFF_PAYLINES> PAYLINES { get; set; }
    }
}
