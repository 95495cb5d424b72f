/*
 * Links a user to a YetkiOzelKod row through KULLANICIKONTROL. The user id and the code id in
 * column KODID form the key, and the Kullanici and YetkiOzelKod navigations match these ids by
 * name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#nullable disable

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("KULLANICIKONTROL")]
    public class KullaniciYetkiKaliteKontrol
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
