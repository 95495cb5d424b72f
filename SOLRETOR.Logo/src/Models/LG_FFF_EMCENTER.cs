/*
 * Maps one table row in which every value-type column except the key LOGICALREF is nullable. A
 * null read back means the column held no value, so readers must check HasValue before using
 * ADDINFOREF, ACTIVE, SITEID and the others. There is no base class, no JSON naming and no
 * Required rule, so JSON uses the C# names and CODE may be null.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.Logo.Models
{
    public class LG_FFF_EMCENTER
    {
        [Key]
        public int LOGICALREF { get; set; }
        [MaxLength(101)]
        public string CODE { get; set; }
        [MaxLength(101)]
        public string DEFINITION_ { get; set; }
        [MaxLength(11)]
        public string SPECODE { get; set; }
        [MaxLength(11)]
        public string CYPHCODE { get; set; }
        [MaxLength(5)]
        public string UNITS { get; set; }
        public int? ADDINFOREF { get; set; }
        public int? EXTENREF { get; set; }
        public short? CAPIBLOCK_CREATEDBY { get; set; }
        /// <summary>
        /// The creation date and its hour, minute and second are separate columns, so a full
        /// timestamp has to be built from all four, and the modification columns below are split
        /// the same way.
        /// </summary>
        public DateTime? CAPIBLOCK_CREADEDDATE { get; set; }
        public short? CAPIBLOCK_CREATEDHOUR { get; set; }
        public short? CAPIBLOCK_CREATEDMIN { get; set; }
        public short? CAPIBLOCK_CREATEDSEC { get; set; }
        public short? CAPIBLOCK_MODIFIEDBY { get; set; }
        public DateTime? CAPIBLOCK_MODIFIEDDATE { get; set; }
        public short? CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public short? CAPIBLOCK_MODIFIEDMIN { get; set; }
        public short? CAPIBLOCK_MODIFIEDSEC { get; set; }
        public short? ACTIVE { get; set; }
        public short? SITEID { get; set; }
        public short? RECSTATUS { get; set; }
        public int? ORGLOGICALREF { get; set; }
        public int? WFSTATUS { get; set; }
        [MaxLength(11)]
        public string SPECODE2 { get; set; }
        [MaxLength(11)]
        public string SPECODE3 { get; set; }
        [MaxLength(11)]
        public string SPECODE4 { get; set; }
        [MaxLength(11)]
        public string SPECODE5 { get; set; }
    }
}
