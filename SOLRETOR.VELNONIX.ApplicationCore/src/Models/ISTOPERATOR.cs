/*
 * Maps the ISTOPERATOR table, where each row links an ISTID to an OPERATORNO.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("ISTOPERATOR")]
    public class ISTOPERATOR
    {
        public Istasyon Istasyon;
        /// <summary>
        /// ISTID and OPERATORNO together form the key, ISTID first by the Column Order values.
        /// </summary>
        [Key]
        [Column("ISTID", Order = 1)]
        public int ISTID { get; set; }

        [Key]
        [Column("OPERATORNO", Order = 2)]
        public int OPERATORNO { get; set; }
    }
}
