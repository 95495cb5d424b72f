/*
 * Carries one row's columns as a flat DTO with no Table attribute and no behavior. Each property
 * maps by Column to the column of the same name, and MaxLength caps CODE at 25, NAME at 51 and
 * SPECODE at 11 characters.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class VARYANT
    {
        [Column("LOGICALREF")]
        public int LOGICALREF { get; set; }
        [Column("ITEMREF")]
        public int ITEMREF { get; set; }
        [Column("CARDTYPE")]
        public int CARDTYPE { get; set; }
        [Column("CODE")]
        [MaxLength(25)]
        public string CODE { get; set; }
        [Column("NAME")]
        [MaxLength(51)]
        public string NAME { get; set; }
        /// <summary>
        /// ACTIVE and RECSTATUS are short integers, not bool, so the code accepts any number here
        /// and not just a flag.
        /// </summary>
        [Column("ACTIVE")]
        public short ACTIVE { get; set; }
        [Column("SPECODE")]
        [MaxLength(11)]
        public string SPECODE { get; set; }
        [Column("UNITSETREF")]
        public int UNITSETREF { get; set; }
        [Column("RECSTATUS")]
        public short RECSTATUS { get; set; }
    }
}
