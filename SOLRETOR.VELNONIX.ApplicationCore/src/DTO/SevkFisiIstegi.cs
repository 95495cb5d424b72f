/*
 * Describes a shipment document request. Three flags, all true by default, choose whether finished
 * goods, consumptions and scrap are included. Three lists give the quantity to ship for each
 * production movement. The list of selected acceptance row ids is not created by the constructor.
 */
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class SevkFisiIstegi
    {
        public bool MamulDahil { get; set; }

        public bool SarfDahil { get; set; }
        public bool FireDahil { get; set; }

        // key = UretimHareketId
        public List<SevkFisiSatirMiktari> Mamuller { get; set; }

        public List<SevkFisiSatirMiktari> Sarflar { get; set; }
        public List<SevkFisiSatirMiktari> Fireler { get; set; }

        /// <summary>
        /// Not initialized, so it is null unless set, unlike the three quantity lists.
        /// </summary>
        public List<int> SeciliKabulSatiriIdleri { get; set; }

        public SevkFisiIstegi()
        {
            MamulDahil = true;
            SarfDahil = true;
            FireDahil = true;

            Mamuller = new List<SevkFisiSatirMiktari>();
            Sarflar = new List<SevkFisiSatirMiktari>();
            Fireler = new List<SevkFisiSatirMiktari>();
        }
    }
}
