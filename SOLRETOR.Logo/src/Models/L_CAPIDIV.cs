/*
 * Data class mapping one row with firm number, number and name to the JSON keys firmaNo, isyeriNo
 * and isyeriAdi; it has no logic.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models
{
    public class L_CAPIDIV
    {
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; }

        [JsonPropertyName("firmaNo")]
        public short FIRMNR { get; set; }

        [JsonPropertyName("isyeriNo")]
        public short NR { get; set; }

        [MaxLength(61)]
        [JsonPropertyName("isyeriAdi")]
        public string NAME { get; set; }
    }
}
