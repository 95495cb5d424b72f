/*
 * Links a user to a YetkiOzelKod row through KULLANICITEKLIF. The user id and the KODID column
 * form the two-part key, and the Kullanici and YetkiOzelKod navigations pair with those ids by the
 * name-plus-Id convention.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#nullable disable

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("KULLANICITEKLIF")]
    public class KullaniciYetkiTeklif
    {
        /// <summary>
        /// ref id: KULLANICI.ID  int
        /// </summary>
        [Key]
        [Column("KULLANICIID", Order = 1)]
        public int KullaniciId { get; set; }

        /// <summary>
        /// ref id : YetkiOzelKod.Id
        /// </summary>
        [Key]
        [Column("KODID", Order = 2)]
        public int YetkiOzelKodId { get; set; }

        public Kullanici Kullanici { get; set; }

        public YetkiOzelKod YetkiOzelKod { get; set; }
    }
}
