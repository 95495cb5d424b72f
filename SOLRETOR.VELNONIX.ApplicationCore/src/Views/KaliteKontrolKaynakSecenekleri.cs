/*
 * Defines an option row, KaliteKontrolKaynakSecenegi, and a container,
 * KaliteKontrolKaynakSecenekleri, holding three lists of those rows for Makineler, Ekipmanlar and
 * Operatorler. Each row pairs a string Anahtar with a ProsesKaliteKontrolTuru, an int Id and Kod,
 * Ad and TurAdi texts. Nothing here builds Anahtar from Tur and Id, so its format is decided by
 * the code that fills the rows.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class KaliteKontrolKaynakSecenegi
    {
        public string Anahtar { get; set; }
        public ProsesKaliteKontrolTuru Tur { get; set; }
        public string TurAdi { get; set; }
        public int Id { get; set; }
        public string Kod { get; set; }
        public string Ad { get; set; }

        public KaliteKontrolKaynakSecenegi()
        {
            Anahtar = string.Empty;
            TurAdi = string.Empty;
            Kod = string.Empty;
            Ad = string.Empty;
        }
    }

    public class KaliteKontrolKaynakSecenekleri
    {
        public System.Collections.Generic.List<KaliteKontrolKaynakSecenegi> Makineler { get; set; }
        public System.Collections.Generic.List<KaliteKontrolKaynakSecenegi> Ekipmanlar { get; set; }
        public System.Collections.Generic.List<KaliteKontrolKaynakSecenegi> Operatorler { get; set; }

        public KaliteKontrolKaynakSecenekleri()
        {
            // All three lists start empty, so a source kind with no entries shows as an empty list
            // rather than null.
            Makineler = new System.Collections.Generic.List<KaliteKontrolKaynakSecenegi>();
            Ekipmanlar = new System.Collections.Generic.List<KaliteKontrolKaynakSecenegi>();
            Operatorler = new System.Collections.Generic.List<KaliteKontrolKaynakSecenegi>();
        }
    }
}
