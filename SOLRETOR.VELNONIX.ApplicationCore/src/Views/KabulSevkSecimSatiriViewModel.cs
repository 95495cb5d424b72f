/*
 * One selectable row with a Secili flag, keyed by KabulSatiriId and UretimMamulId. It carries
 * mamul texts, Tarih, Miktar with Birim, KabulIzlemeNo, operation and operator names, and an
 * optional seri lot reference. The constructor starts all eight strings empty, so display code can
 * show them without null checks.
 */
using System;

namespace SOLRETOR.VELNONIX.ApplicationCore.Views
{
    public class KabulSevkSecimSatiriViewModel
    {
        public bool Secili { get; set; }
        public int KabulSatiriId { get; set; }
        public int UretimMamulId { get; set; }
        public string MamulKodu { get; set; }
        public string MamulAciklamasi { get; set; }
        public DateTime Tarih { get; set; }
        public double Miktar { get; set; }
        public string Birim { get; set; }
        public string KabulIzlemeNo { get; set; }
        public string OperasyonAdi { get; set; }
        public string OperatorAdi { get; set; }
        /// <summary>
        /// SeriLotPlanlananId is nullable while SeriLotKodu and SeriLotAciklamasi start empty, so a
        /// row with no seri lot has a null id and empty texts unless filled.
        /// </summary>
        public int? SeriLotPlanlananId { get; set; }
        public string SeriLotKodu { get; set; }
        public string SeriLotAciklamasi { get; set; }

        public KabulSevkSecimSatiriViewModel()
        {
            MamulKodu = string.Empty;
            MamulAciklamasi = string.Empty;
            Birim = string.Empty;
            KabulIzlemeNo = string.Empty;
            OperasyonAdi = string.Empty;
            OperatorAdi = string.Empty;
            SeriLotKodu = string.Empty;
            SeriLotAciklamasi = string.Empty;
        }
    }
}
