/*
 * Maps work areas and their firm/period rows, which point back to a work area through
 * CALISMAALANIID. Each row carries a VT text, limited to 50 characters on the work area and 100 on
 * the firm/period row, and firm and period numbers are kept as shorts.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("CALISMAALANI")]
    public class CALISMAALANI
    {
        [Column("ID")]
        public int ID { get; set; }

        [Column("VT")]
        [MaxLength(50)]
        [Required]
        public string VT { get; set; }

        [Column("ACK")]
        [MaxLength(250)]
        [Required]
        public string ACK { get; set; }

        [Column("AKTIF")]
        public bool AKTIF { get; set; }

        /// <summary>
        /// This is a public field, not a property, and it is set at declaration, so the list is
        /// never null on a new instance.
        /// </summary>
        public List<CALISMAALANIFIRMADONEM> FirmaDonemler = new();

        public CALISMAALANI()
        {
            VT = string.Empty;
            ACK = string.Empty;
        }

        /// <summary>
        /// Returns the description, so any string conversion of a work area shows its ACK text.
        /// </summary>
        public override string ToString()
        {
            return ACK;
        }
    }

    [Table("CALISMAALANIFIRMADONEM")]
    public class CALISMAALANIFIRMADONEM
    {
        [Column("ID")]
        public int ID { get; set; }

        [Column("CALISMAALANIID")]
        public int CALISMAALANIID { get; set; }

        [Column("VT")]
        [MaxLength(100)]
        [Required]
        public string VT { get; set; }

        [Column("FIRMANO")]
        public short FIRMANO { get; set; }

        [Column("DONEMNO")]
        public short DONEMNO { get; set; }

        public CALISMAALANIFIRMADONEM()
        {
            VT = string.Empty;
        }
    }
}
