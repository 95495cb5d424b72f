using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models
{
    /// <summary>
    /// Brand card (LG_&lt;FirmNr&gt;_MARK); items point to it through MARKREF.
    /// </summary>
    public class LG_FFF_MARK : ManipulatableModel
    {
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; }

        [MaxLength(25)]
        [JsonPropertyName("kod")]
        public string CODE { get; set; }

        [MaxLength(51)]
        [JsonPropertyName("aciklama")]
        public string DESCR { get; set; }
    }
}
