/*
 * Attaches one DosyaId to a KaliteKontrolFormGirisiDeger, as KaliteKontrolFormAlaniDosya does for
 * a form field; the reference starts null.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class KaliteKontrolFormGirisiDegerDosya
    {
        public int Id { get; set; }
        public int KaliteKontrolFormGirisiDegerId { get; set; }
        public int DosyaId { get; set; }

        public KaliteKontrolFormGirisiDeger KaliteKontrolFormGirisiDeger { get; set; }

        public KaliteKontrolFormGirisiDegerDosya()
        {
            this.KaliteKontrolFormGirisiDeger = null;
        }
    }
}
