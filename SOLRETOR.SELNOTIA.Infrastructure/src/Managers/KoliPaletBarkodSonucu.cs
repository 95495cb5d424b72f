/*
 * Holds a barcode result for either a Koli or a Palet, giving one number, a kind label and the
 * content list.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;

namespace SOLRETOR.SELNOTIA.Infrastructure.Managers
{
    public class KoliPaletBarkodSonucu
    {
        public string Numara =>
            Koli?.Numara ?? Palet?.Numara ?? string.Empty;

        /// <summary>
        /// Koli wins when both are set; with neither set, Numara is empty yet Tur still says
        /// "palet".
        /// </summary>
        public string Tur =>
            Koli != null ? "koli" : "palet";

        public Koli? Koli { get; set; }
        public Palet? Palet { get; set; }
        public List<KoliPaletIcerigi> Icerikler { get; set; } = new();
    }
}
