/*
 * Maps a table row of integer and short columns plus three NotMapped holders for related records,
 * with no base class, no JSON names and no validation rule beyond the key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.Logo.Models
{
    public class LG_FFF_CRDACREF
    {
        [Key]
        public int LOGICALREF { get; set; }
        public CRDACREF_TRCODE TRCODE { get; set; }
        public int CARDREF { get; set; }
        public short TYP { get; set; }
        public int ACCOUNTREF { get; set; }
        public int CENTERREF { get; set; }
        public short SITEID { get; set; }
        public short RECSTATUS { get; set; }
        public int ORGLOGICREF { get; set; }
        public int PROJECTREF { get; set; }
        /// <summary>
        /// EMUHACC, ITEMS and CLCARD are outside the mapping and stay null until code sets them.
        /// </summary>
        [NotMapped]
        public LG_FFF_EMUHACC EMUHACC { get; set; }
        [NotMapped]
        public LG_FFF_ITEMS ITEMS { get; set; }
        [NotMapped]
        public LG_FFF_CLCARD CLCARD { get; set; }

    }
}
