/*
 * Maps each row of the TREEKEYS table to an object through data-annotation attributes, with every
 * column name given explicitly so a property can be renamed without moving its column.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TREEKEYS")]
    public class TREEKEYS
    {
        #region  Properties

        [Column("ID")]
        public int ID { get; set; }

        [Column("TIP")]
        public short? TIP { get; set; }

        [Column("REF")]
        public int? REF { get; set; }

        [Column("PARENTNO")]
        [MaxLength(5000)]
        public string PARENTNO { get; set; }

        [Column("KEYNO")]
        [MaxLength(5000)]
        public string KEYNO { get; set; }

        #endregion

        #region  Navigation Properties 
        #endregion

        #region  Constructors

        /// <summary>
        /// Sets only the two text columns to empty strings instead of null; ID defaults to 0, and
        /// TIP and REF to null.
        /// </summary>
        public TREEKEYS()
        {
            PARENTNO = string.Empty;
            KEYNO = string.Empty;
        }

        #endregion

    }
}
