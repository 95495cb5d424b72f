/*
 * Holds one total quantity, as a double, with its unit name.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.SevkiyatPlaniMalzemeRaporu
{
    public class SevkiyatPlaniMalzemeToplamRaporuRM
    {
        public double Miktar { get; set; }
        public string Birim { get; set; }
    }
}
