/*
 * Bundles one load result: a MalzemeTuru code, a Mamul column heading, a flag for whether SevkTuru
 * may be edited, the grid rows and the Mamul lookup entries.
 */
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class UretimKayitUretimGirisCikisSekmeYuklemeSonuc
    {
        public short MalzemeTuru { get; set; }
        public string MamulKolonBasligi { get; set; }
        public bool SevkTuruDuzenlenebilir { get; set; }
        public List<UretimKayitUretimGirisCikisViewModel> Satirlar { get; set; }
        public List<ParcaliUretimLookUpViewModel> MamulLookUp { get; set; }

        /// <summary>
        /// Both lists start empty, so a load that finds nothing still gives non-null collections.
        /// </summary>
        public UretimKayitUretimGirisCikisSekmeYuklemeSonuc()
        {
            MamulKolonBasligi = string.Empty;
            Satirlar = new List<UretimKayitUretimGirisCikisViewModel>();
            MamulLookUp = new List<ParcaliUretimLookUpViewModel>();
        }
    }
}
