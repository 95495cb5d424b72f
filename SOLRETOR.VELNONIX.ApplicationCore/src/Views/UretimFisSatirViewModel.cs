/*
 * Extends UretimFisSatir with a unit string, a production number and four double quantities; the
 * base constructor runs first, then the two added strings are emptied.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class UretimFisSatirViewModel : UretimFisSatir
    {
        public UretimFisSatirViewModel()
        {
            Birim = string.Empty;
            UretimNo = string.Empty;
        }

        public string Birim { get; set; }
        public double Sevkedilen { get; set; }
        public double Sevkedilebilir { get; set; }
        /// <summary>
        /// Sevkedilen, Sevkedilebilir and Sevkedilecek are independent fields; none is computed
        /// from the others here.
        /// </summary>
        public double Sevkedilecek { get; set; }
        public double PlanKalanMiktar { get; set; }
        public string UretimNo { get; set; }
    }
}
