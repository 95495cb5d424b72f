/*
 * Maps OPERATOR rows. Note that Id is bound to the NO column, not to an ID column.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    [Table("OPERATOR")]
    public class Operator
    {
        [Column("NO")]
        public int Id { get; set; }

        [Column("OPERATOR")]
        public string Ad { get; set; }
    }
}
