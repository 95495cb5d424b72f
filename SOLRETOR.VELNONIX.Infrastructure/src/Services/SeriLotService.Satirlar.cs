using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    /// <summary>
    /// Slip-line lookups the serial/lot screen makes on production rows. A slip line points at its
    /// production row through UretimHareketId (a product row's or a consumption row's Id).
    /// </summary>
    public static class SeriLotSatirUzantilari
    {
        /// <summary>
        /// Number of the given slip lines that belong to the product row.
        /// </summary>
        public static int SatirlarSayisi(this UretimMamul mamul, IEnumerable<UretimFisSatir> satirlar)
        {
            return (satirlar ?? Enumerable.Empty<UretimFisSatir>()).Count(x => x.UretimHareketId == mamul.Id);
        }

        /// <summary>
        /// Total quantity of the given slip lines that belong to the product row.
        /// </summary>
        public static double SatirlarMiktari(this UretimMamul mamul, IEnumerable<UretimFisSatir> satirlar)
        {
            return (satirlar ?? Enumerable.Empty<UretimFisSatir>()).Where(x => x.UretimHareketId == mamul.Id).Sum(x => x.Miktar);
        }

        /// <summary>
        /// Id of the first of the given slip lines that belongs to the product row; null when none
        /// does.
        /// </summary>
        public static int? UretimFisSatiriIdAl(this UretimMamul mamul, IEnumerable<UretimFisSatir> satirlar)
        {
            return (satirlar ?? Enumerable.Empty<UretimFisSatir>()).Where(x => x.UretimHareketId == mamul.Id).Select(x => (int?)x.Id).FirstOrDefault();
        }

        /// <summary>
        /// Number of the slip's lines that belong to the production row with this Id.
        /// </summary>
        public static int SatirlarSayisi(this URETIMFIS fis, int uretimHareketId)
        {
            return (fis.Satirlar ?? new List<UretimFisSatir>()).Count(x => x.UretimHareketId == uretimHareketId);
        }

        /// <summary>
        /// Id of the slip's first line for the production row with this Id; null when the slip has
        /// no line for it.
        /// </summary>
        public static int? UretimHareketIdByFisSatirIdAl(this URETIMFIS fis, int uretimHareketId)
        {
            return (fis.Satirlar ?? new List<UretimFisSatir>()).Where(x => x.UretimHareketId == uretimHareketId).Select(x => (int?)x.Id).FirstOrDefault();
        }
    }
}
