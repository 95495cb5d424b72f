/*
 * Holds an ExcelAktarimAyari with a Tur, an Aciklama, a BaslangicSatiri and its Alanlar; the
 * constructor creates Alanlar empty, so entries can be added without a null check.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class ExcelAktarimAyari
    {
        public int Id { get; set; }
        public ExcelAktarimAyarTuru Tur { get; set; }
        [Required, MaxLength(100)] public string Aciklama { get; set; }
        public int BaslangicSatiri { get; set; }

        public List<ExcelAktarimAyarAlani> Alanlar { get; set; }

        public ExcelAktarimAyari()
        {
            this.Aciklama = string.Empty;
            this.Alanlar = new List<ExcelAktarimAyarAlani>();
        }
    }
}
