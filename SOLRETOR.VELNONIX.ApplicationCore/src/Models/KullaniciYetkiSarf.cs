/*
 * Join row in KULLANICISARF between a user and an AlanYetki entry. The key is the user id plus the
 * COLYETID column, with a navigation only toward AlanYetki.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#nullable disable

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("KULLANICISARF")]
    public class KullaniciYetkiSarf
    {
        [Key]
        [Column("KULLANICIID", Order = 1)]
        public int KullaniciId { get; set; }

        /// <summary>
        /// ref id: AlanYetki.Id
        /// </summary>
        [Key]
        [Column("COLYETID", Order = 2)]
        public int AlanYetkiId { get; set; }

        public AlanYetki AlanYetki { get; set; }
    }
}
