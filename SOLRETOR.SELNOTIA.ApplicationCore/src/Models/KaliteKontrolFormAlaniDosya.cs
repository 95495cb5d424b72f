/*
 * Attaches one DosyaId to a KaliteKontrolFormAlani through KaliteKontrolFormAlaniId; the reference
 * starts null.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class KaliteKontrolFormAlaniDosya
    {
        public int Id { get; set; }
        public int KaliteKontrolFormAlaniId { get; set; }
        public int DosyaId { get; set; }

        public KaliteKontrolFormAlani KaliteKontrolFormAlani { get; set; }

        public KaliteKontrolFormAlaniDosya()
        {
            this.KaliteKontrolFormAlani = null;
        }
    }
}
