/*
 * Preview request naming a report design by TasarimId with a Parametreler string, plus shared
 * constants for a PDF mode argument and an error exit code.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Reports.Onizleme
{
    public class RaporOnizlemeIstek
    {
        public const string PdfModu = "--mode=pdf";
        public const int HataCikisKodu = 1;

        public int TasarimId { get; set; }
        public string Parametreler { get; set; }

        public RaporOnizlemeIstek()
        {
            Parametreler = string.Empty;
        }
    }
}
