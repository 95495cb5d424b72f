using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models
{
    /// <summary>
    /// Warehouse parameters of an item (LG_&lt;FirmNr&gt;_INVDEF), one row per item and warehouse
    /// number. NEGLEVELCTRL is the negative-stock control: 0 none, 1 warn, 2 stop.
    /// </summary>
    public class LG_FFF_INVDEF
    {
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; }

        [JsonPropertyName("malzemeId")]
        public int ITEMREF { get; set; }

        [JsonPropertyName("ambarNo")]
        public short INVENNO { get; set; }

        [JsonPropertyName("eksiStokKontrolu")]
        public short NEGLEVELCTRL { get; set; }
    }
}
