/*
 * Same shape as ReportMamul but stored in REPORTMAMULEK1: REPORTID and MAMULID together key each
 * link, and only the report side has a navigation.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("REPORTMAMULEK1")]
    public class ReportMamulEk1
    {
        [Key]
        [Column("REPORTID", Order = 1)]
        public int RaporTasarimiId { get; set; }
        [Key]
        [Column("MAMULID", Order = 2)]
        public int MamulId { get; set; }

        public RaporTasarimi RaporTasarimi { get; set; }
    }
}
