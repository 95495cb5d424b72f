/*
 * KullaniciParametre is one named Parametre/Deger string pair for a Kullanici, with no Id property
 * of its own. Parametre is capped at 100 characters.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class KullaniciParametre
    {
        public int KullaniciId { get; set; }
        [Required]
        [MaxLength(100)]
        public string Parametre { get; set; }
        /// <summary>
        /// AllowEmptyStrings lets Deger stay empty, while Parametre's plain [Required] rejects its
        /// empty default.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        public string Deger { get; set; }

        public Kullanici? Kullanici { get; set; }

        public KullaniciParametre()
        {
            Parametre = string.Empty;
            Deger = string.Empty;
            Kullanici = null;
        }
    }
}
