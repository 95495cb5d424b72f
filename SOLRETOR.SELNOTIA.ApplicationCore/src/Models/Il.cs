/*
 * An Il row belonging to one Ulke through UlkeId, with a Kod of at most 20 and an Aciklama of at
 * most 50 characters, both starting empty.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class Il
    {
        public int Id { get; set; }
        public int UlkeId { get; set; }
        [Required, MaxLength(20)] public string Kod { get; set; }
        [Required, MaxLength(50)] public string Aciklama { get; set; }

        public Ulke Ulke { get; set; }

        public Il()
        {
            this.Kod = string.Empty;
            this.Aciklama = string.Empty;
            this.Ulke = null;
        }
    }
}
