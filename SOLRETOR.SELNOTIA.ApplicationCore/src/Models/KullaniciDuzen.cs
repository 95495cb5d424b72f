/*
 * KullaniciDuzen stores one Tur/Deger string pair for the Kullanici given by KullaniciId, and both
 * strings start empty.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class KullaniciDuzen
    {
        public int Id { get; set; }
        public int KullaniciId { get; set; }
        [Required]
        [MaxLength(50)]
        public string Tur { get; set; }
        /// <summary>
        /// Deger has only plain [Required] and no length cap, so the empty default fails validation
        /// until a value is set.
        /// </summary>
        [Required]
        public string Deger { get; set; }

        public Kullanici? Kullanici { get; set; }

        public KullaniciDuzen()
        {
            Tur = string.Empty;
            Deger = string.Empty;
            Kullanici = null;
        }
    }
}
