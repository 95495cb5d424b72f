/*
 * Maps BOLUMOPERATOR, a link table whose composite key of BOLUMID then OPRTID allows each pair
 * only once.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("BOLUMOPERATOR")]
    public class BOLUMOPERATOR
    {
        [Key, Column("BOLUMID", Order = 1)]
        public int BOLUMID { get; set; }

        [Key, Column("OPRTID", Order = 2)]
        public int OPRTID { get; set; }
    }

}
