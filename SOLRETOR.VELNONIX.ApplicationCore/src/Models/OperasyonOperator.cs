/*
 * Maps table OperasyonOperator, pairing an OperasyonId with an OperatorNo; the two [Key]
 * properties form a composite key, so each pair occurs at most once.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("OperasyonOperator")]
    public class OperasyonOperator
    {
        public Operasyon Operasyon;

        [Key]
        [Column("OperasyonId", Order = 1)]
        public int OperasyonId { get; set; }

        [Key]
        [Column("OperatorNo", Order = 2)]
        public int OperatorNo { get; set; }
    }
}
