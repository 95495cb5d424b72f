/*
 * Maps REPORTMAMUL rows, each linking a RaporTasarimi to a MamulId; REPORTID then MAMULID form the
 * composite key, so each pair appears once.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("REPORTMAMUL")]
    public class ReportMamul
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
