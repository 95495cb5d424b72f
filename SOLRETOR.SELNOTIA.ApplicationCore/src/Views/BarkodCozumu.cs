/*
 * Barcode resolution result with slots for a material, box, pallet and SELNOTIA stock location,
 * each null unless set.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Views
{
    public class BarkodCozumu
    {
        public BarkodMalzemesi Malzeme { get; set; }
        public Koli Koli { get; set; }
        public Palet Palet { get; set; }
        public StokYeri SELNOTIAStokYeri { get; set; }
    }
}
