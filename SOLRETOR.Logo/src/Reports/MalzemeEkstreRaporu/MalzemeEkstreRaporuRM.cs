/*
 * One movement line of the material statement; properties match the aliases that
 * MalzemeEkstreRaporuProvider selects, and its GetReport fills DevredenBakiye and Bakiye
 * afterwards.
 */
namespace SOLRETOR.Logo.Reports.MalzemeEkstreRaporu
{
    public class MalzemeEkstreRaporuRM
    {
        public int Id { get; set; }
        public string KaynakTuru { get; set; }
        public short TurNo { get; set; }
        public string TurAdi { get; set; }
        public System.DateTime Tarih { get; set; }
        public int Zaman { get; set; }
        public string FisNo { get; set; }
        public string BelgeNo { get; set; }

        /// <summary>
        /// Nullable because CLCARD is left-joined, so a line without a matching account row gives
        /// no id.
        /// </summary>
        public int? CariId { get; set; }
        public string CariKodu { get; set; }
        public string CariAdi { get; set; }

        public short AmbarNo { get; set; }
        public string AmbarAdi { get; set; }
        /// <summary>
        /// Holds the raw IOCODE; the query counts 1 and 2 as incoming and 3 and 4 as outgoing.
        /// </summary>
        public short GirisCikis { get; set; }
        public double Miktar { get; set; }
        public string BirimAdi { get; set; }
        public double BirimCarpan1 { get; set; }
        public double BirimCarpan2 { get; set; }
        /// <summary>
        /// Main-unit quantities; the IOCODE sets are disjoint, so at most one of this pair is
        /// nonzero on a row.
        /// </summary>
        public double GirenMiktarAnaBirim { get; set; }
        public double CikanMiktarAnaBirim { get; set; }
        public double BirimFiyat { get; set; }
        public double BirimFiyatKdvDahil { get; set; }
        public double NetTutar { get; set; }
        public double KdvOrani { get; set; }
        public string SatirAciklamasi { get; set; }

        public double DevredenBakiye { get; set; }
        public double Bakiye { get; set; }
    }
}
