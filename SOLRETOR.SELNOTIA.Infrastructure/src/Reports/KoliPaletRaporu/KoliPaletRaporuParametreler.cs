/*
 * Holds what the box-or-pallet report is asked for: the module, how many reports to build, the
 * target box or pallet id, and the source document of each module.
 */
using System.Collections.Generic;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.KoliPaletRaporu
{
    public class KoliPaletRaporuParametreler
    {
        public KoliPaletRaporuModul Modul { get; set; }
        public int Adet { get; set; }
        public int? KoliId { get; set; }
        public int? PaletId { get; set; }

        public MalCikisFisi MalCikisFisi { get; set; }
        public MalCikisHazirlikFisi MalCikisHazirlikFisi { get; set; }
        public MalCikisYuklemeFisi MalCikisYuklemeFisi { get; set; }
        public PaketlemeFisi PaketlemeFisi { get; set; }

        /// <summary>
        /// A KoliId that is null, zero or negative yields Palet, so a box is chosen only by a
        /// positive id.
        /// </summary>
        public KoliPaletTuru Tur => KoliId.GetValueOrDefault() > 0 ? KoliPaletTuru.Koli : KoliPaletTuru.Palet;
    }
}
