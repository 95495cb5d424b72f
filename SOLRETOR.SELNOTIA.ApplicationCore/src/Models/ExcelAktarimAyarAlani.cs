/*
 * Pairs a Hucre of at most 3 characters with a Deger of at most 50 characters inside one
 * ExcelAktarimAyari; both start empty, which their Required attributes reject until set.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class ExcelAktarimAyarAlani
    {
        public int Id { get; set; }
        public int ExcelAktarimAyariId { get; set; }
        [Required, MaxLength(3)] public string Hucre { get; set; }
        [Required, MaxLength(50)] public string Deger { get; set; }

        public ExcelAktarimAyari ExcelAktarimAyari { get; set; }

        public ExcelAktarimAyarAlani()
        {
            this.Hucre = string.Empty;
            this.Deger = string.Empty;
            this.ExcelAktarimAyari = null;
        }
    }
}
