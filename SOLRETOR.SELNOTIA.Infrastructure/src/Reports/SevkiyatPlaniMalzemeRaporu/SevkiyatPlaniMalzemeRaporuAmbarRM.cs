/*
 * Flat data holder with no logic: every value comes from whatever builds the report, and only
 * AmbarAdi must be set at creation.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.SevkiyatPlaniMalzemeRaporu
{
    public class SevkiyatPlaniMalzemeRaporuAmbarRM
    {
        public short AmbarNo { get; set; }
        public required string AmbarAdi { get; set; }
        public int? Oncelik { get; set; }
        public bool FisAmbari { get; set; }
        public double Miktar { get; set; }
        public bool Yeterli { get; set; }
    }
}
