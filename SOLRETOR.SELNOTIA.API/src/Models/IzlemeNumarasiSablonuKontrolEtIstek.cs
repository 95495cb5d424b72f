/*
 * Request body for the preview endpoint, carrying the template to test.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models
{
    public class IzlemeNumarasiSablonuKontrolEtIstek
    {
        public IzlemeNumarasiSablonu Sablon { get; set; }
    }
}
