/*
 * Entity for a per-firm parameter row. The row is found by the firm, module and group numbers,
 * which are 16-bit, plus a short code, and it carries a string value.
 */
using System;
using System.Text.Json.Serialization;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.Logo.Models
{
    public class L_FIRMPARAMS
    {
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; }
        [JsonPropertyName("firmaNo")]
        public Int16 FIRMNR { get; set; }
        [JsonPropertyName("modulNo")]
        public Int16 MODULENR { get; set; }
        [JsonPropertyName("grupNo")]
        public Int16 GROUPNR { get; set; }
        [MaxLength(25)]
        [JsonPropertyName("kod")]
        public string CODE { get; set; }
        /// <summary>
        /// VALUE is stored as text of up to 201 characters. Callers parse it into any other type
        /// they need.
        /// </summary>
        [MaxLength(201)]
        [JsonPropertyName("deger")]
        public string VALUE { get; set; }
    }
}
