using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models
{
    /// <summary>
    /// Alternative item (LG_&lt;FirmNr&gt;_ITEMSUBS): SUBITEMREF may stand in for MAINITEMREF, in
    /// PRIORITY then LINENO_ order.
    /// </summary>
    public class LG_FFF_ITEMSUBS
    {
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; }

        [JsonPropertyName("anaMalzemeId")]
        public int MAINITEMREF { get; set; }

        [JsonPropertyName("alternatifMalzemeId")]
        public int SUBITEMREF { get; set; }

        [JsonPropertyName("satirNo")]
        public short LINENO_ { get; set; }

        [JsonPropertyName("oncelik")]
        public short PRIORITY { get; set; }
    }
}
