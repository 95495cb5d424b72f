/*
 * Maps the YETKI table to a plain entity class, binding each property to the column of the same
 * name; it holds only data, with no logic or relationships.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("YETKI")]
    public class YETKI
    {
        [Column("ID")]
        public int ID { get; set; }

        [Column("REF")]
        public int REF { get; set; }

        [Column("TIP")]
        public short TIP { get; set; }

        [Column("FNO")]
        public int FNO { get; set; }

        [Column("INO")]
        public int INO { get; set; }

        [Column("ANO")]
        public int ANO { get; set; }

        /// <summary>
        /// Caps FIND at 100 characters wherever these annotations are read for validation or column
        /// sizing.
        /// </summary>
        [MaxLength(100)]
        [Column("FIND")]
        public string FIND { get; set; }

        [Column("DRM")]
        public short DRM { get; set; }
    }
}
