/*
 * Same shape as ReportMamul but stored in REPORTMAMULEK2: REPORTID and MAMULID together key each
 * link, and only the report side has a navigation.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("REPORTMAMULEK2")]
    public class ReportMamulEk2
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
