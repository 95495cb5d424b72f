/*
 * An Ilce row belonging to one Il through IlId, with a Kod of at most 20 and an Aciklama of at
 * most 50 characters, both starting empty.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class Ilce
    {
        public int Id { get; set; }
        public int IlId { get; set; }
        [Required, MaxLength(20)] public string Kod { get; set; }
        [Required, MaxLength(50)] public string Aciklama { get; set; }

        public Il Il { get; set; }

        public Ilce()
        {
            this.Kod = string.Empty;
            this.Aciklama = string.Empty;
            this.Il = null;
        }
    }
}
