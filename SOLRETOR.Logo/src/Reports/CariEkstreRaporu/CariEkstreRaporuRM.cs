/*
 * One statement line: identity, module and type, date and time, document numbers, currency and
 * local debit, credit and net amounts as read from the query, plus two balances filled in
 * afterwards.
 */
using SOLRETOR.Logo.Models;
using System;

namespace SOLRETOR.Logo.Reports.CariEkstreRaporu
{
    public class CariEkstreRaporuRM
    {
        public int Id { get; set; }
        public short ModulNo { get; set; }
        public string ModulAdi { get; set; }
        public short TurNo { get; set; }
        public string TurAdi { get; set; }
        public DateTime Tarih { get; set; }
        public int Zaman { get; set; }
        public string FisNo { get; set; }
        public string BelgeNo { get; set; }
        public CURTYPE DovizTuru { get; set; }
        public double BorcDoviz { get; set; }
        public double AlacakDoviz { get; set; }
        public double NetTutarDoviz { get; set; }
        public double Borc { get; set; }
        public double Alacak { get; set; }
        public double NetTutar { get; set; }

        /// <summary>
        /// Not a query column; GetReport sets it to the previous row's Bakiye, and sets Bakiye to
        /// it plus Borc minus Alacak.
        /// </summary>
        public double DevredenBakiye { get; set; }
        public double Bakiye { get; set; }

        public string SatirAciklamasi { get; set; }
    }
}
