/*
 * Cost row read from ERP stock transactions. It carries quantities, unit costs, currency rates and
 * two unit multipliers.
 */
using System;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class ErpSonMaliyetlerViewModel
    {
        public int Stlineref { get; set; }
        public DateTime Tarih { get; set; }
        public string FisNo { get; set; }
        public ERPStokFisSatirTurleri FisTur { get; set; }
        public double Miktar { get; set; }
        public double BirimMaliyet { get; set; }
        public double BirimMaliyetDoviz { get; set; }
        public double BirimMaliyetNet { get; set; }
        public double FiyatlandirmaBirimMaliyeti { get; set; }
        public double Carpan1 { get; set; }
        public double Carpan2 { get; set; }
        public string Birim { get; set; }
        public short DovizTuru { get; set; }
        public short FiyatlandirmaDovizTuru { get; set; }
        public double DovizKuru { get; set; }
        public double GuncelDovizKuru { get; set; }
        public double FiyatlandirmaDovizKuru { get; set; }
        public double DovizKuruRapor { get; set; }
        public string CariUnvan { get; set; }
        public string OdemeSekli { get; set; }
        public short IslemDovizTuru { get; set; }
        public double IslemDovizKuru { get; set; }

        public ErpSonMaliyetlerViewModel()
        {
            FisNo = string.Empty;
            Birim = string.Empty;
            CariUnvan = string.Empty;
            OdemeSekli = string.Empty;
        }

        /// <summary>
        /// Converts the quantity into the main unit. For example, Miktar 10, Carpan1 2 and Carpan2
        /// 1 give 10 / 2 * 1 = 5.
        /// </summary>
        public double MiktarAnaBirim()
        {
            // A zero Carpan1 means no conversion, which also avoids dividing by it.
            if (Carpan1 == 0) { return Miktar; }
            return (Miktar / Carpan1) * Carpan2;
        }

        /// <summary>
        /// Converts a price the opposite way to MiktarAnaBirim. For example, fiyat 100, Carpan1 2
        /// and Carpan2 1 give 100 * 2 / 1 = 200.
        /// </summary>
        public double FiyatAnaBirim(double fiyat)
        {
            if (Carpan1 == 0) { return fiyat; }
            return fiyat * Carpan1 / Carpan2;
        }
    }
}
