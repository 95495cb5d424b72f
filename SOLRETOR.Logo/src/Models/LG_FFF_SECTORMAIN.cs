namespace SOLRETOR.Logo.Models
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Text.Json.Serialization;

    /// <summary>
    /// Yurt i?i Sekt?r Ana 
    /// </summary>
    public class LG_FFF_SECTORMAIN
    {
        /// <summary>
        /// Primary key, which appears as "id" in JSON. Sub-sectors point back to this value through
        /// their MAINSECTORREF.
        /// </summary>
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; } = 0;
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
        /// <summary>
        /// Special Code
        /// </summary>
        [MaxLength(11)]
        [JsonPropertyName("ozelKod")]
        public string SPECODE { get; set; }
        /// <summary>
        /// Authorization Code
        /// </summary>
        [MaxLength(11)]
        [JsonPropertyName("yetkiKodu")]
        public string CYPHCODE { get; set; }
        /// <summary>
        /// Location Type
        /// </summary>
        public short TEXTINC { get; set; } = 0;
        /// <summary>
        /// GUID
        /// </summary>
        [MaxLength(37)]
        public string GUID { get; set; }

        /// <summary>
        /// Sub-sectors of this main sector. They are not mapped to a column and are filled by the
        /// caller, so that a main sector and its sub-sectors can be sent as one JSON object.
        /// </summary>
        [NotMapped]
        public List<LG_FFF_SECTORSUB> AltSektorler { get; set; }

        /// <summary>
        /// The constructor creates an empty list, so AltSektorler is never null on a new instance.
        /// </summary>
        public LG_FFF_SECTORMAIN()
        {
            // Creating the list here lets callers add sub-sectors without checking for null first.
            AltSektorler = new List<LG_FFF_SECTORSUB>();
        }
    }
}
