/*
 * Maps the ROYMAKINEEKIPMAN table, which stores equipment code and text for each ROYMAKINEID.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("ROYMAKINEEKIPMAN")]
    public class ROYMAKINEEKIPMAN
    {
        /// <summary>
        /// ROYMAKINEID and EKIPMANID together form the key in the given Order, so one EKIPMANID can
        /// appear at most once for each ROYMAKINEID.
        /// </summary>
        [Key]
        [Column("ROYMAKINEID", Order = 1)]
        public int ROYMAKINEID { get; set; }

        [Key]
        [Column("EKIPMANID", Order = 2)]
        public int EKIPMANID { get; set; }

        [MaxLength(100)]
        [Required]
        [Column("EKIPMANKOD")]
        public string EKIPMANKOD { get; set; }

        [MaxLength(300)]
        [Required]
        [Column("EKIPMANACK")]
        public string EKIPMANACK { get; set; }

    }
}
