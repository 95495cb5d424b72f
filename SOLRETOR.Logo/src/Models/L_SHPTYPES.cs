/*
 * Entity for a shipment-type row. The key, code and description carry JSON names, and the second
 * description, price level and EDI code do not.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models
{
    public class L_SHPTYPES
    {
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; }
        [MaxLength(13)]
        [JsonPropertyName("kod")]
        public string SCODE { get; set; }
        [MaxLength(51)]
        [JsonPropertyName("aciklama")]
        public string SDEF { get; set; }
        [MaxLength(51)]
        public string SDEF2 { get; set; }
        /// <summary>
        /// PRICELEVEL is a 16-bit integer, so it defaults to 0 when unset.
        /// </summary>
        public Int16 PRICELEVEL { get; set; }
        [MaxLength(13)]
        public string EDICODE { get; set; }
    }
}
