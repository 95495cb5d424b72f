/*
 * Join row in KULLANICIOPERASYON linking a user to an operation by id, with no navigations. The
 * two ids form the key, user first and operation second by Column Order.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#nullable disable

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("KULLANICIOPERASYON")]
    public class KullaniciOperasyon
    {
        [Key]
        [Column("KULLANICIID", Order = 1)]
        public int KullaniciId { get; set; }

        /// <summary>
        /// ref id: OPERASYON.OPERASYONID  int
        /// </summary>
        [Key]
        [Column("OPERASYONID", Order = 2)]
        public int OperasyonId { get; set; }
    }
}
