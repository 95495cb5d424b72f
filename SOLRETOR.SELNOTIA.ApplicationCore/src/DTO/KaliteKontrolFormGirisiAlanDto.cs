/*
 * Carries one field of a filled-in quality control form: the field's Id and definition data
 * together with the entered value's Id and text, a formula expression and files.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO
{
    public class KaliteKontrolFormGirisiAlanDto
    {
        public int AlanId { get; set; }

        public int DegerId { get; set; }

        public string AlanAdi { get; set; }

        public string EkAciklama { get; set; }

        public KaliteKontrolFormAlanTuru Tur { get; set; }

        public double? BaslangicDeger { get; set; }

        public double? BitisDeger { get; set; }

        /// <summary>
        /// Choices are plain strings here, unlike the Id-bearing choice objects on the form
        /// definition.
        /// </summary>
        public List<string> Secenekler { get; set; }

        /// <summary>
        /// Kept as a string whatever the field kind, empty by default.
        /// </summary>
        public string Deger { get; set; }

        public string FormulIfadesi { get; set; }

        public List<DosyaBilgisiDto> Dosyalar { get; set; }

        public KaliteKontrolFormGirisiAlanDto()
        {
            AlanAdi = string.Empty;
            EkAciklama = string.Empty;
            Secenekler = [];
            Deger = string.Empty;
            FormulIfadesi = string.Empty;
            Dosyalar = [];
        }
    }
}
