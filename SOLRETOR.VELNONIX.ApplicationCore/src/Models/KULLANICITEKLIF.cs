/*
 * Maps KULLANICITEKLIF rows linking a Kullanici to a YetkiOzelKod, keyed by the KULLANICIID and
 * KODID pair in that order.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("KULLANICITEKLIF")]
    public class KULLANICITEKLIF
    {
        [Key]
        [Column("KULLANICIID", Order = 1)]
        public int KullaniciId { get; set; }

        [Key]
        [Column("KODID", Order = 2)]
        public int YetkiOzelKodId { get; set; }

        /// <summary>
        /// Navigation properties for the entities that the two key ids refer to.
        /// </summary>
        public Kullanici Kullanici { get; set; }
        public YetkiOzelKod YetkiOzelKod { get; set; }
    }
}
