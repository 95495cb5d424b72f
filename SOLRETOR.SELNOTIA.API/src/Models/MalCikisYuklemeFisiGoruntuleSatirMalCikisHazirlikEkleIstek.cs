/*
 * Carries a MalCikisYuklemeFisi plus a list of MalCikisHazirlik slip Ids; the constructor starts
 * that list empty, so an unset list is empty, not null.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models
{
    public class MalCikisYuklemeFisiGoruntuleSatirMalCikisHazirlikEkleIstek
    {
        public MalCikisYuklemeFisi Fis { get; set; }
        public List<int> MalCikisHazirlikFisIdleri { get; set; }

        public MalCikisYuklemeFisiGoruntuleSatirMalCikisHazirlikEkleIstek()
        {
            MalCikisHazirlikFisIdleri = new List<int>();
        }
    }
}
