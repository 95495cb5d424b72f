/*
 * Holds one row with an id, Tur, Kod, Ad, IslemTipi, a DateTime Tarih with Saat kept as a separate
 * string, a station number and name, and Aciklama. The constructor sets all seven strings to
 * empty.
 */
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class VardiyaHareketSatiri
    {
        public int Id { get; set; }
        public string Tur { get; set; }
        public string Kod { get; set; }
        public string Ad { get; set; }
        public string IslemTipi { get; set; }
        public DateTime Tarih { get; set; }
        public string Saat { get; set; }
        public int IstasyonNo { get; set; }
        public string IstasyonAdi { get; set; }
        public string Aciklama { get; set; }

        public VardiyaHareketSatiri()
        {
            Tur = string.Empty;
            Kod = string.Empty;
            Ad = string.Empty;
            IslemTipi = string.Empty;
            Saat = string.Empty;
            IstasyonAdi = string.Empty;
            Aciklama = string.Empty;
        }
    }
}
