/*
 * Links a user to an AlanYetki row through KULLANICIMAMUL. The user id and the COLYETID column
 * form the key, and only the AlanYetki side has a navigation.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#nullable disable

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("KULLANICIMAMUL")]
    public class KullaniciYetkiMamul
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
