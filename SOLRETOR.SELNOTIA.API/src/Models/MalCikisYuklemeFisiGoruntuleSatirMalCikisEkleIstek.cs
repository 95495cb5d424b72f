/*
 * Carries a MalCikisYuklemeFisi together with a list of MalCikisFisi Ids; the constructor starts
 * that list empty rather than null.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models
{
    public class MalCikisYuklemeFisiGoruntuleSatirMalCikisEkleIstek
    {
        public MalCikisYuklemeFisi Fis { get; set; }
        public List<int> MalCikisFisIdleri { get; set; }

        public MalCikisYuklemeFisiGoruntuleSatirMalCikisEkleIstek()
        {
            MalCikisFisIdleri = new List<int>();
        }
    }
}
