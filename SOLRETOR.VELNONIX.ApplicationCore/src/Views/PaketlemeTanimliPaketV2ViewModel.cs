/*
 * Data holder combining ids, material and package strings, two int counts, a bool flag, a double
 * and two bindable child collections. The constructor sets every string to empty and creates both
 * BindingLists, so callers can add to Icerikler and Olculer straight away without null checks. A
 * BindingList raises ListChanged on add, remove and reset, so controls bound to these collections
 * refresh when rows change.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.ComponentModel;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class PaketlemeTanimliPaketV2ViewModel
    {
        public PaketlemeTanimliPaketV2ViewModel()
        {
            MalzemeKodu = string.Empty;
            MalzemeAciklamasi = string.Empty;
            Paket = string.Empty;
            PaketBarkod = string.Empty;
            PaketBirimi = string.Empty;
            Icerikler = new System.ComponentModel.BindingList<IcerikViewModel>();
            Olculer = new System.ComponentModel.BindingList<OlcuViewModel>();

            BilesenKodu = string.Empty;
            BilesenAdi = string.Empty;
        }

        public int Id { get; set; }

        public TanimliPaketModul Modul { get; set; }

        public int AnaRefrans { get; set; }
        public TanimliPaketV2ReferansTuru Tur { get; set; }
        public int Refrans { get; set; }

        public int TanimliPaketBaslıkId { get; set; }
        public int MalzemeId { get; set; }
        public string MalzemeKodu { get; set; }
        public string MalzemeAciklamasi { get; set; }
        public TanimliPaketV2PaketlemeTuru PaketlemeTuru { get; set; }

        public int PaketId { get; set; }
        public string Paket { get; set; }
        public string PaketBarkod { get; set; }
        public string PaketBirimi { get; set; }
        /// <summary>
        /// PaketteBulunanParcaMiktari and PaketteBulunanMamulMiktari are separate counts; nothing
        /// in this class ties them to each other or to KontrolMiktari.
        /// </summary>
        public int PaketteBulunanParcaMiktari { get; set; }
        public int PaketteBulunanMamulMiktari { get; set; }
        /// <summary>
        /// A plain flag set by callers; it is not computed from KontrolMiktari.
        /// </summary>
        public bool KontrolEdildiMi { get; set; }
        public double KontrolMiktari { get; set; }

        public BindingList<IcerikViewModel> Icerikler { get; set; }
        public BindingList<OlcuViewModel> Olculer { get; set; }

        public string BilesenKodu { get; set; }
        public string BilesenAdi { get; set; }
    }
}
