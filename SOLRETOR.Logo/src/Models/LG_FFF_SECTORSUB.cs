namespace SOLRETOR.Logo.Models
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Text.Json.Serialization;

    /// <summary>
    /// Yurt i?i Sekt?r Alt
    /// </summary>
    public class LG_FFF_SECTORSUB
    {
        /// <summary>
        /// Primary key, which appears as "id" in JSON. MAINSECTORREF appears as "anaSektorId" and
        /// holds the LOGICALREF of the parent main sector.
        /// </summary>
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; } = 0;
        /// <summary>
        /// Merging Sectors
        /// </summary>
        [JsonPropertyName("anaSektorId")]
        public int MAINSECTORREF { get; set; } = 0;
        /// <summary>
        /// Sector Code
        /// </summary>
        [MaxLength(51)]
        [JsonPropertyName("kod")]
        public string CODE { get; set; }
        /// <summary>
        /// Sector Explanation
        /// </summary>
        [MaxLength(51)]
        [JsonPropertyName("aciklama")]
        public string EXPLANATION { get; set; }
    }
}
