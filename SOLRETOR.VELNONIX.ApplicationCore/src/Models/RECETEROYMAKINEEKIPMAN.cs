/*
 * Maps the RECETEROYMAKINEEKIPMAN table: an equipment ID, code and text with DEVIRHIZI and
 * URETIMCARPANI, linked by RECETEROYMAKINEID. ROYMAKINEEKIPMAN is keyed by the pair of parent and
 * equipment IDs, but this class has its own ID column, and no attribute here stops one EKIPMANID
 * from appearing twice under the same RECETEROYMAKINEID.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("RECETEROYMAKINEEKIPMAN")]
    public class RECETEROYMAKINEEKIPMAN
    {
        [Column("ID")]
        public int ID { get; set; }

        [Column("RECETEROYMAKINEID")]
        public int RECETEROYMAKINEID { get; set; }

        [Column("EKIPMANID")]
        public int EKIPMANID { get; set; }

        [MaxLength(100)]
        [Required]
        [Column("EKIPMANKOD")]
        public string EKIPMANKOD { get; set; }

        [MaxLength(300)]
        [Required]
        [Column("EKIPMANACK")]
        public string EKIPMANACK { get; set; }

        [Column("DEVIRHIZI")]
        public double DEVIRHIZI { get; set; }

        [Column("URETIMCARPANI")]
        public double URETIMCARPANI { get; set; }

    }
}
