/*
 * Carries an optional CariId together with the CariUnvan and CariKod strings, which the
 * constructor starts as empty rather than null.
 */
namespace SOLRETOR.SELNOTIA.API.Models
{
    public class PaletUretIstek
    {
        public int? CariId { set; get; }
        public string CariUnvan { set; get; }
        public string CariKod { set; get; }

        public PaletUretIstek()
        {
            CariUnvan = string.Empty;
            CariKod = string.Empty;
        }
    }
}
