/*
 * Row giving one operation's sequence and name with four double quantities; Operasyon starts empty
 * and each quantity at 0.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class UretimdenGirisOncekiIsEmriHarekatViewModel
    {
        public UretimdenGirisOncekiIsEmriHarekatViewModel()
        {
            Operasyon = string.Empty;
        }
        public int OperasyonSirasi { get; set; }
        public string Operasyon { get; set; }
        public double Miktar { get; set; }
        /// <summary>
        /// Tekrar, Tadilat and Zayi are separate values, not derived from Miktar.
        /// </summary>
        public double Tekrar { get; set; }
        public double Tadilat { get; set; }
        public double Zayi { get; set; }
    }
}
