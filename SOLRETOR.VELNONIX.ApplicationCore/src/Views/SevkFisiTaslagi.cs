/*
 * Draft holder with bool flags for each of three slip kinds and for editing quantities, three row
 * lists of the same UretimFisSatirViewModel type, and acceptance rows with a list of selected ids.
 * The constructor creates all five lists, so each starts empty rather than null and callers can
 * add rows without checks; the bools start false.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class SevkFisiTaslagi
    {
        public SevkFisiTaslagi()
        {
            Mamuller = new List<UretimFisSatirViewModel>();
            Sarflar = new List<UretimFisSatirViewModel>();
            Fireler = new List<UretimFisSatirViewModel>();
            SevkEdilebilirKabulSatirlari = new List<KabulSevkSecimSatiriViewModel>();
            SeciliKabulSatiriIdleri = new List<int>();
        }

        public bool OtomatikSevk { get; set; }
        public bool MamulFisiOlusturulabilir { get; set; }
        public bool SarfFisiOlusturulabilir { get; set; }
        public bool FireFisiOlusturulabilir { get; set; }
        public bool SarfFireMiktariDuzenlenebilir { get; set; }
        public SevkEderkenTurSecimi SevkEderkenTur { get; set; }

        public bool KabulSatiriSecerekSevk { get; set; }

        public List<UretimFisSatirViewModel> Mamuller { get; set; }
        public List<UretimFisSatirViewModel> Sarflar { get; set; }
        public List<UretimFisSatirViewModel> Fireler { get; set; }

        public List<KabulSevkSecimSatiriViewModel> SevkEdilebilirKabulSatirlari { get; set; }
        /// <summary>
        /// Plain ints; the class does not check that they match rows in
        /// SevkEdilebilirKabulSatirlari.
        /// </summary>
        public List<int> SeciliKabulSatiriIdleri { get; set; }
    }
}
