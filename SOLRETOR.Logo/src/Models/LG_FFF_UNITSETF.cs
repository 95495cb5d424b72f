/*
 * Data class for one unit-set header row with code, name, type fields and a GUID string, plus a
 * LINES list of LG_FFF_UNITSETL rows; it derives from ManipulatableModel.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.Logo.Models
{
    public class LG_FFF_UNITSETF : ManipulatableModel
    {
        [Key]
        public int LOGICALREF { get; set; } // Primary Key

        [MaxLength(25)]
        public string CODE { get; set; }

        [MaxLength(51)]
        public string NAME { get; set; }

        public short CARDTYPE { get; set; }

        public short SPECITEM { get; set; }

        [MaxLength(11)]
        public string SPECODE { get; set; }

        [MaxLength(11)]
        public string CYPHCODE { get; set; }

        public short SITEID { get; set; }

        public int ORGLOGICREF { get; set; }

        public int WFSTATUS { get; set; }

        [MaxLength(37)]
        public string GUID { get; set; }

        /// <summary>
        /// NotMapped, so LINES is not loaded with the row and starts as null; callers must fill it
        /// before iterating.
        /// </summary>
        [NotMapped]
        public List<LG_FFF_UNITSETL> LINES { get; set; } // Navigation Property
    }
}
