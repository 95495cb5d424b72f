/*
 * Holds one card with a VardiyaTuru, id, code and name, display texts including Durum and
 * SonHareketSaati as strings, personnel counts, PlanliIsEmriSayisi, UretimMiktari, SevkSayisi and
 * the Personeller list. The constructor sets every string to empty and starts Personeller empty.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public class VardiyaIzlemeKarti
    {
        public VardiyaTuru Tur { get; set; }
        public int Id { get; set; }
        public string Kod { get; set; }
        public string Ad { get; set; }
        public string TurAciklama { get; set; }
        public string IstasyonAciklama { get; set; }
        public string SaatAraligi { get; set; }
        public string Durum { get; set; }
        public string SonHareketSaati { get; set; }
        /// <summary>
        /// The four personnel counts are set on their own rather than derived from Personeller, so
        /// they may differ from its Count.
        /// </summary>
        public int TanimliPersonel { get; set; }
        public int IzinliPersonel { get; set; }
        public int AktifPersonel { get; set; }
        public int CikistakiPersonel { get; set; }
        public int PlanliIsEmriSayisi { get; set; }
        public double UretimMiktari { get; set; }
        public int SevkSayisi { get; set; }
        public List<VardiyaIzlemePersoneli> Personeller { get; set; }

        public VardiyaIzlemeKarti()
        {
            Kod = string.Empty;
            Ad = string.Empty;
            TurAciklama = string.Empty;
            IstasyonAciklama = string.Empty;
            SaatAraligi = string.Empty;
            Durum = string.Empty;
            SonHareketSaati = string.Empty;
            Personeller = new List<VardiyaIzlemePersoneli>();
        }
    }
}
