/*
 * Carries the box report input read from JSON: Modul picks the converter, Adet how many entries to
 * build, KoliId the box, and one nullable fiş object for each of the three modules.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalCikisKoliRaporu
{
    public class MalCikisKoliRaporuParametreler
    {
        public MalCikisKoliRaporuModul Modul { get; set; }
        public int Adet { get; set; }
        public int KoliId { get; set; }        
        public MalCikisFisi? MalCikisFisi { get; set; }
        public MalCikisHazirlikFisi? MalCikisHazirlikFisi { get; set; }
        public MalCikisYuklemeFisi? MalCikisYuklemeFisi { get; set; }
    }
}
