/*
 * Carries a MalCikisYuklemeFisi, the SatirIndeksleri rows, optional PaletId and KoliId, and a
 * PaletKoliAtamaTuru value.
 */
using System.Collections.Generic;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;

namespace SOLRETOR.SELNOTIA.API.Models
{
    public class MalCikisYuklemeFisiGoruntuleTopluEklePaletKoliNumarasiIstek
    {
        public MalCikisYuklemeFisi Fis { get; set; }

        /// <summary>
        /// There is no initializer, so this list is null unless the request sets it.
        /// </summary>
        public List<int> SatirIndeksleri { get; set; }

        public int? PaletId { get; set; }

        public int? KoliId { get; set; }

        public PaletKoliAtamaTuru PaletKoliAtamaTuru { get; set; }
    }
}
