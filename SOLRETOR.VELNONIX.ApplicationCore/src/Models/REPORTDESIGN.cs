/*
 * Maps rows of the REPORTDESIGN table to a report entity holding its name, type codes, raw design
 * bytes and related ReportMamul items, using the name as its display text.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("REPORTDESIGN")]
    public class REPORTDESIGN
    {
        [Column("ID")]
        public int ID { get; set; }
        [MaxLength(100)]
        [Column("REPNAME")]
        public string REPNAME { get; set; }

        [Column("REPTYPE")]
        public short REPTYPE { get; set; }

        [Column("REPDATA")]
        public byte[] REPDATA { get; set; }

        [Column("IST")]
        public string IST { get; set; }

        [Column("OPRS")]
        public string OPRS { get; set; }

        /// <summary>
        /// The property name DEFAULT differs from its stored column name, DEFAULTREPORT.
        /// </summary>
        [Column("DEFAULTREPORT")]
        public short DEFAULT { get; set; }
        [Column("TYPENO")]
        public int TYPENO { get; set; }

        public List<ReportMamul> ReportMamul = new List<ReportMamul>();

        public REPORTDESIGN()
        {
            // Without this, a new instance's ToString would return null.
            REPNAME = string.Empty;
        }
        public override string ToString()
        {
            return REPNAME;
        }
    }
}
