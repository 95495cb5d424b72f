/*
 * Holds the outcome of a save: a Kaydedildi flag, one Uyari string plus an Uyarilar list, an
 * UretimDTO Taslak, and the resulting UretimId and UretimNo.
 */
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class UretimKayitSonucu
    {
        public bool Kaydedildi { get; set; }
        public string Uyari { get; set; }
        public UretimDTO Taslak { get; set; }
        public int UretimId { get; set; }
        public string UretimNo { get; set; }
        public bool AltUretimKirilimiAcilacak { get; set; }
        public List<string> Uyarilar { get; set; }

        /// <summary>
        /// The strings and the list start empty, so callers can add to Uyarilar at once; Taslak
        /// stays null until it is assigned.
        /// </summary>
        public UretimKayitSonucu()
        {
            Uyari = string.Empty;
            UretimNo = string.Empty;
            Uyarilar = new List<string>();
        }
    }
}
