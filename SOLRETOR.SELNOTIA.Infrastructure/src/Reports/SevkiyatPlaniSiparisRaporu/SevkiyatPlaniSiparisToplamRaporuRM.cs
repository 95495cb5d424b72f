/*
 * Holds one total quantity, as a double, with its unit name.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.SevkiyatPlaniSiparisRaporu
{
    public class SevkiyatPlaniSiparisToplamRaporuRM
    {
        public double Miktar { get; set; }
        public string Birim { get; set; }
    }
}
