/*
 * Bundles three typed record lists into one object so they can be passed together as a single
 * value.
 */
using System.Collections.Generic;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models
{
    public class UretimSarfDepoTransferOlusturBilgileri
    {
        /// <summary>
        /// Each list starts empty rather than null, so callers can add or iterate at once.
        /// </summary>
        public List<UretimSarf> UretimSarflar { get; set; } = new List<UretimSarf>();
        public List<LG_FFF_ITEMS> Malzemeler { get; set; } = new List<LG_FFF_ITEMS>();
        public List<UretimSarfDepoTransferFisSatiri> DepoTransferFisSatirlari { get; set; } = new List<UretimSarfDepoTransferFisSatiri>();
    }
}
