/*
 * Holds one quality-control location: a key and type, work order and operation ids with the
 * operation's order and name, display texts, a record count, an add flag, and the form ids and
 * form summaries attached to it.
 */
using System.Collections.Generic;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class KaliteKontrolYeri
    {
        public string Anahtar { get; set; }

        public ProsesKaliteKontrolTuru Tur { get; set; }

        public int IsEmriId { get; set; }

        public int OperasyonId { get; set; }

        public int OperasyonSirasi { get; set; }

        public string OperasyonAdi { get; set; }

        public string Ad { get; set; }

        public string Aciklama { get; set; }

        public int KayitSayisi { get; set; }

        public bool YeniKayitEklenebilir { get; set; }

        public List<int> TanimliFormIdleri { get; set; }

        public bool TumFormlarKullanilabilir { get; set; }

        public List<KaliteKontrolFormOzeti> Formlar { get; set; }

        /// <summary>
        /// Every string starts empty and both lists start empty rather than null; the ints, the
        /// bool flags and the type keep their defaults.
        /// </summary>
        public KaliteKontrolYeri()
        {
            Anahtar = string.Empty;
            OperasyonAdi = string.Empty;
            Ad = string.Empty;
            Aciklama = string.Empty;
            TanimliFormIdleri = new List<int>();
            Formlar = new List<KaliteKontrolFormOzeti>();
        }
    }
}
