/*
 * One report row per service line, with property names matching the column aliases of
 * HizmetFaturaRaporuProvider's query.
 */
using System;

namespace SOLRETOR.Logo.Reports.HizmetFaturaRaporu
{
    public class HizmetFaturaRaporuRM
    {
        public int Id { get; set; }
        public int FaturaId { get; set; }
        public string FaturaFisNo { get; set; }
        public string FaturaBelgeNo { get; set; }
        public DateTime FaturaTarihi { get; set; }
        /// <summary>
        /// Holds INVOICE.TIME_ as the stored integer, not as a time value.
        /// </summary>
        public int FaturaZamani { get; set; }
        public string FaturaOzelKodu { get; set; }
        public string FaturaAciklamasi { get; set; }
        public string CariKodu { get; set; }
        public string CariAdi { get; set; }
        public string HizmetKodu { get; set; }
        public string HizmetAdi { get; set; }
        public string HizmetOzelKodu { get; set; }
        public string HizmetOzelKodu2 { get; set; }
        public string HizmetOzelKodu3 { get; set; }
        /// <summary>
        /// Copied from STLINE.TRCODE as stored.
        /// </summary>
        public short TurNo { get; set; }
        public string HareketOzelKodu { get; set; }
        public string HareketOzelKodu2 { get; set; }
        public double Miktar { get; set; }
        public double BirimFiyat { get; set; }
        public double ToplamTutar { get; set; }
        public double NetTutar { get; set; }
        public double KdvOrani { get; set; }
        public double KdvTutari { get; set; }
        public string BirimAdi { get; set; }
        public string SatirAciklamasi { get; set; }
        public string MasrafMerkeziKodu { get; set; }
        public string MasrafMerkeziAdi { get; set; }
        public string ProjeKodu { get; set; }
        public string ProjeAdi { get; set; }
        public string SatisElemaniKodu { get; set; }
        public string SatisElemaniAdi { get; set; }
        /// <summary>
        /// Currency type and rate are copied from STLINE as stored; amounts above are not converted
        /// by them.
        /// </summary>
        public short DovizTuru { get; set; }
        public double DovizKuru { get; set; }
    }
}
