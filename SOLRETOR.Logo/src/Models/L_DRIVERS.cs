/*
 * Entity for a driver record. It holds a key, an identity number, a name, a surname and two
 * vehicle-related numbers, all with JSON names of their own.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models
{
    public class L_DRIVERS
    {
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// TCNO is limited to 16 characters here. In L_SHPAGENT the field of the same name allows
        /// 21.
        /// </summary>
        [MaxLength(16)]
        [JsonPropertyName("tcNo")]
        public string TCNO { get; set; }
        [MaxLength(31)]
        [JsonPropertyName("ad")]
        public string NAME { get; set; }
        [MaxLength(31)]
        [JsonPropertyName("soyad")]
        public string SURNAME { get; set; }
        [MaxLength(31)]
        [JsonPropertyName("plaka")]
        public string PLATENUM { get; set; }
        [MaxLength(51)]
        [JsonPropertyName("dorseNo")]
        public string CHASSISNUM { get; set; }
    }
}
