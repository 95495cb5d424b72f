/*
 * Holds one saved grid layout: its id, the owning user's id and name, the grid name, and the grid
 * model as an enum plus a display name for it.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class KayitliGridTasarimiViewModel
    {
        public int Id { get; set; }

        public int KullaniciId { get; set; }

        public string KullaniciAdi { get; set; }

        public string GridAdi { get; set; }

        public GridViewModelTuru GridModelNo { get; set; }

        public string GridModelAdi { get; set; }

        /// <summary>
        /// Strings start empty rather than null; the ids and the enum keep their defaults.
        /// </summary>
        public KayitliGridTasarimiViewModel()
        {
            KullaniciAdi = string.Empty;
            GridAdi = string.Empty;
            GridModelAdi = string.Empty;
        }
    }
}
