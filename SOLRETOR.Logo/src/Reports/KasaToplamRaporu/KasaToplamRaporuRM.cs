/*
 * One cash card of the totals report; the three amounts are zero when the card has no matching
 * lines, because the query wraps them in ISNULL.
 */
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Reports.KasaToplamRaporu
{
    public class KasaToplamRaporuRM
    {
        public int KasaId { get; set; }
        public string KasaKodu { get; set; }
        public string KasaAdi { get; set; }
        public double GirenTutar { get; set; }
        public double CikanTutar { get; set; }
        public double Bakiye { get; set; }
        public CURTYPE DovizTuru { get; set; }
    }
}
