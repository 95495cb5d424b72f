namespace SOLRETOR.Logo.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// Özel Kod
    /// </summary>
    public class LG_FFF_SPECODES
    {
        /// <summary>
        /// Primary key of the special code row. Together, CODETYPE and SPECODETYPE decide which
        /// kind of record and which special-code slot the SPECODE value belongs to.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// Item/Client Code
        /// </summary>
        public SPECODES_CODETYPE CODETYPE { get; set; }
        /// <summary>
        /// Special Code Type
        /// </summary>
        public short SPECODETYPE { get; set; }
        /// <summary>
        /// Special Code
        /// </summary>
        [MaxLength(41)]
        public string SPECODE { get; set; }
        /// <summary>
        /// Special Code Definition
        /// </summary>
        [MaxLength(41)]
        public string DEFINITION_ { get; set; }
        /// <summary>
        /// Authorization Schedule
        /// </summary>
        public short SPETYP1 { get; set; }
        /// <summary>
        /// Authorization Schedule
        /// </summary>
        public short SPETYP2 { get; set; }
        /// <summary>
        /// Authorization Schedule
        /// </summary>
        public short SPETYP3 { get; set; }
        /// <summary>
        /// Authorization Schedule
        /// </summary>
        public short SPETYP4 { get; set; }
        /// <summary>
        /// Authorization Schedule
        /// </summary>
        public short SPETYP5 { get; set; }
    }
}
