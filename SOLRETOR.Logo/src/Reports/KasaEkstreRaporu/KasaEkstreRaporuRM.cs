/*
 * One row of the cash-box statement; apart from the two balance fields, the property names match
 * the column aliases in KasaEkstreRaporuProvider's query.
 */
using SOLRETOR.Logo.Models;
using System;

namespace SOLRETOR.Logo.Reports.KasaEkstreRaporu
{
    public class KasaEkstreRaporuRM
    {
        public int Id { get; set; }
        public string KasaKodu { get; set; }
        public string KasaAdi { get; set; }
        public DateTime Tarih { get; set; }
        /// <summary>
        /// Hour and minute arrive as separate columns; Tarih does not carry the line's time.
        /// </summary>
        public short Saat { get; set; }
        public short Dakika { get; set; }
        public string FisNo { get; set; }
        public string BelgeNo { get; set; }
        public short TurNo { get; set; }
        public string TurAdi { get; set; }
        public string CariKodu { get; set; }
        public string CariAdi { get; set; }
        public string Aciklama { get; set; }
        public double GirenTutar { get; set; }
        public double CikanTutar { get; set; }
        /// <summary>
        /// Not read from SQL: GetReport sets DevredenBakiye to the balance before this row, and
        /// Bakiye to that value plus GirenTutar minus CikanTutar.
        /// </summary>
        public double DevredenBakiye { get; set; }
        public double Bakiye { get; set; }
        public CURTYPE DovizTuru { get; set; }
    }
}
