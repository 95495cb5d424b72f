/*
 * Receives one row of the final result set: the #RESULT columns plus the three averages the query
 * repeats on every row. IOCODE is 2 with Islem 'Tahsilat' for Tahsilat rows and 1 with 'Satış' for
 * Borc rows.
 */
using System;

namespace SOLRETOR.Logo.Reports.CariOrtalamaVadeRaporu {
    public class CariOrtalamaVadeRaporuRM {
        public int Id { get; set; }
        public DateTime Tarih { get; set; }
        public int Saat { get; set; }
        public short IOCODE { get; set; }
        public string Islem { get; set; }
        public double AsilBorcTutari { get; set; }
        public double Borc { get; set; }
        public double AsilAlacakTutari { get; set; }
        public double Alacak { get; set; }
        public double Bakiye { get; set; }
        public int KapatanIslemId { get; set; }
        public double KapatanTutar { get; set; }
        public double KapananTutar { get; set; }
        public double AsilBorctanKalanTutar { get; set; }
        public double AsilAlacaktanKalanTutar { get; set; }
        public DateTime? KapanmaTarihi { get; set; }
        public int Vade { get; set; }
        public double Hesaplama1 { get; set; }
        public double Hesaplama2 { get; set; }
        public bool Kapanma { get; set; }
        public double GenelOrtalamaVade { get; set; }
        /// <summary>
        /// Nullable because SUM over no Kapanma 1 or Kapanma 0 rows gives NULL, which the CASE
        /// passes through instead of -1.
        /// </summary>
        public double? KapandiOrtalamaVade { get; set; }
        public double? KapanmadiOrtalamaVade { get; set; }
    }
}
