/*
 * Join row in KULLANICIISTASYON linking a user to a station by ids only, keyed on both columns in
 * the order user, then station.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

#nullable disable

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{

    [Table("KULLANICIISTASYON")]
    public class KullaniciIstasyon
    {
        [Key]
        [Column("KULLANICIID",Order=1)]
        public int KullaniciId { get; set; }

        [Key]
        [Column("ISTASYONID",Order=2)]
        public int IstasyonId { get; set; }
    }
}
