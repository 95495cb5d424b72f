/*
 * Carries a MalCikisYuklemeFisi plus a list of SevkiyatPlani slip Ids; the constructor starts that
 * list empty, so an unset list is empty, not null.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models
{
    public class MalCikisYuklemeFisiGoruntuleSatirSevkiyatPlaniEkleIstek
    {
        public MalCikisYuklemeFisi Fis { get; set; }
        public List<int> SevkiyatPlaniFisIdleri { get; set; }

        public MalCikisYuklemeFisiGoruntuleSatirSevkiyatPlaniEkleIstek()
        {
            SevkiyatPlaniFisIdleri = new List<int>();
        }
    }
}
