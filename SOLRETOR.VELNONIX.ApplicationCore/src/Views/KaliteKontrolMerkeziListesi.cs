/*
 * Groups three lists (locations, form summaries and record rows) into one object. The constructor
 * creates each list empty, so callers can add to it or loop over it without a null check.
 */
using System.Collections.Generic;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class KaliteKontrolMerkeziListesi
    {
        public List<KaliteKontrolYeri> Yerler { get; set; }

        public List<KaliteKontrolFormOzeti> Formlar { get; set; }

        public List<KaliteKontrolKaydiSatiri> Kayitlar { get; set; }

        public KaliteKontrolMerkeziListesi()
        {
            Yerler = new List<KaliteKontrolYeri>();
            Formlar = new List<KaliteKontrolFormOzeti>();
            Kayitlar = new List<KaliteKontrolKaydiSatiri>();
        }
    }
}
