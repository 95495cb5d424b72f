/*
 * Stores the Deger given for one KaliteKontrolFormAlani inside one KaliteKontrolFormGirisi as text
 * of up to 255 characters, empty allowed, with attached Dosyalar. The value is a string even where
 * the field defines double BaslangicDeger and BitisDeger bounds.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class KaliteKontrolFormGirisiDeger
    {
        public int Id { get; set; }
        public int KaliteKontrolFormGirisiId { get; set; }
        public int KaliteKontrolFormAlaniId { get; set; }
        [Required(AllowEmptyStrings = true), MaxLength(255)] public string Deger { get; set; }

        public KaliteKontrolFormGirisi KaliteKontrolFormGirisi { get; set; }
        public KaliteKontrolFormAlani KaliteKontrolFormAlani { get; set; }

        public List<KaliteKontrolFormGirisiDegerDosya> Dosyalar { get; set; }

        public KaliteKontrolFormGirisiDeger()
        {
            this.Deger = string.Empty;
            this.KaliteKontrolFormGirisi = null;
            this.KaliteKontrolFormAlani = null;
            this.Dosyalar = new List<KaliteKontrolFormGirisiDegerDosya>();
        }
    }
}
