/*
 * Flat data holder pairing a required Birim string with three independent double quantities; no
 * logic.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.SevkiyatPlaniSiparisRaporu
{
    public class SevkiyatPlaniSiparisRaporuToplamRM
    {
        public required string Birim { get; set; }
        public double Miktar { get; set; }
        public double PlanlananMiktar { get; set; }
        public double SiparisMiktari { get; set; }
    }
}
