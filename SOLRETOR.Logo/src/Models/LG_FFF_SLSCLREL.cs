namespace SOLRETOR.Logo.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// Satýþ Elemaný
    /// </summary>
    public class LG_FFF_SLSCLREL
    {
        /// <summary>
        /// Primary key of a salesperson-to-client link. SALESMANREF and CLIENTREF have no default
        /// value and take whatever the row holds.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; } = 0;
        /// <summary>
        /// Sales Person Id
        /// </summary>
        public int SALESMANREF { get; set; }
        /// <summary>
        /// Line No
        /// </summary>
        public short LINENO_ { get; set; } = 0;
        /// <summary>
        /// Client Reference
        /// </summary>
        public int CLIENTREF { get; set; }
        /// <summary>
        /// Start Date
        /// </summary>
        public DateTime? BEGDATE { get; set; } = null;
        /// <summary>
        /// Visiting Day
        /// </summary>
        public short VISITDAY { get; set; } = 0;
        /// <summary>
        /// Visiting Time Period
        /// </summary>
        [MaxLength(51)]
        public string VISITPERIOD { get; set; } = null;
        /// <summary>
        /// Branch
        /// </summary>
        public short SITEID { get; set; } = 0;
        /// <summary>
        /// Record Status
        /// </summary>
        public short RECSTATUS { get; set; } = 0;
        /// <summary>
        /// Pointer To the Original Record
        /// </summary>
        public int ORGLOGICREF { get; set; } = 0;
        /// <summary>
        /// Logicalref Number of The Line Pointer
        /// </summary>
        public int SHIPREF { get; set; } = 0;
        /// <summary>
        /// Client Record Line
        /// </summary>
        public short CLLINENO_ { get; set; } = 0;

        //Relational Objects
        [NotMapped]
        public LG_SLSMAN SLSMAN { get; set; } = null;
        /// <summary>
        /// Client card for CLIENTREF. It is not mapped, starts as null, and is filled only when the
        /// caller loads it.
        /// </summary>
        [NotMapped]
        public LG_FFF_CLCARD CLCARD { get; set; } = null;
    }
}
