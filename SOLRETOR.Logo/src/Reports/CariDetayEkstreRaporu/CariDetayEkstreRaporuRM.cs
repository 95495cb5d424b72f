/*
 * Holds one line of the account statement. Each property name matches an alias in the outer SELECT
 * of CariDetayEkstreRaporuProvider.CreateQuery, from which the rows are mapped.
 */
using SOLRETOR.Logo.Models;
using System;

namespace SOLRETOR.Logo.Reports.CariDetayEkstreRaporu
{
    public class CariDetayEkstreRaporuRM
    {
        public int Id { get; set; }

        public short ModulNo { get; set; }

        public string ModulAdi { get; set; }

        public short TurNo { get; set; }

        public string TurAdi { get; set; }

        public DateTime Tarih { get; set; }

        /// <summary>
        /// Is 0 for check/note, bank and cash rows, because their subqueries select a constant 0 as
        /// TIME_.
        /// </summary>
        public int Zaman { get; set; }

        public string FisNo { get; set; }

        public string BelgeNo { get; set; }

        public string Kod { get; set; }

        public string Aciklama { get; set; }

        public double Miktar { get; set; }

        public double BirimFiyat { get; set; }

        public double IndirimTutari { get; set; }

        /// <summary>
        /// Filled from the TRCURR column of whichever module row produced the line.
        /// </summary>
        public CURTYPE DovizTuru { get; set; }

        public double BorcDoviz { get; set; }

        public double AlacakDoviz { get; set; }

        public double NetTutarDoviz { get; set; }

        /// <summary>
        /// Borc, Alacak and NetTutar are local-currency amounts. NetTutar is positive for debit,
        /// negative for credit, and 0 for invoice lines paid in cash.
        /// </summary>
        public double Borc { get; set; }

        public double Alacak { get; set; }

        public double NetTutar { get; set; }

        public string SatirAciklamasi { get; set; }

        public string Birim { get; set; }
    }
}
