namespace SOLRETOR.Logo.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Text.Json.Serialization;
    /// <summary>
    /// Represents the LG_&lt;FirmNr&gt;_PROJECT table in the Logo database.
    /// </summary>
    public class LG_FFF_PROJECT : ManipulatableModel
    {
        /// <summary>
        /// Primary key, which appears as "id" in JSON. In the JSON exchange, CODE, NAME and SPECODE
        /// are renamed to Turkish keys. The other properties keep their C# names.
        /// </summary>
        [Key]
        [JsonPropertyName("id")]
        public int LOGICALREF { get; set; } = 0;
        /// <summary>
        /// Project Code
        /// </summary>
        [MaxLength(101)]
        [JsonPropertyName("kod")]
        public string CODE { get; set; }
        /// <summary>
        /// Project Definition
        /// </summary>
        [MaxLength(101)]
        [JsonPropertyName("aciklama")]
        public string NAME { get; set; }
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
        public string CYPHCODE { get; set; }
        /// <summary>
        /// This field shows whether the project is active or not.
        /// </summary>
        public short ACTIVE { get; set; } = 0;
        /// <summary>
        /// Branch
        /// </summary>
        public short? SITEID { get; set; }
        /// <summary>
        /// Pointer To The Original Record
        /// </summary>
        public int? ORGLOGICREF { get; set; }
        /// <summary>
        /// Workflow State
        /// </summary>
        public int? WFSTATUS { get; set; }
        /// <summary>
        /// Start Date
        /// </summary>
        public DateTime? BEGDATE { get; set; } = null;
        /// <summary>
        /// Finish Date
        /// </summary>
        public DateTime? ENDDATE { get; set; } = null;
        /// <summary>
        /// Responsible
        /// </summary>
        [MaxLength(81)]
        public string PRJRESPON { get; set; }
        /// <summary>
        /// GUID
        /// </summary>
        [MaxLength(37)]
        public string GUID { get; set; }
        /// <summary>
        /// IO Control
        /// </summary>
        public short? IOCTRL { get; set; }
        /// <summary>
        /// Special Code -2
        /// </summary>
        [MaxLength(11)]
        public string SPECODE2 { get; set; }
        /// <summary>
        /// Special Code -3
        /// </summary>
        [MaxLength(11)]
        public string SPECODE3 { get; set; }
        /// <summary>
        /// Special Code -4
        /// </summary>
        [MaxLength(11)]
        public string SPECODE4 { get; set; }
        /// <summary>
        /// Special Code -5
        /// </summary>
        [MaxLength(11)]
        public string SPECODE5 { get; set; }
    }
}
