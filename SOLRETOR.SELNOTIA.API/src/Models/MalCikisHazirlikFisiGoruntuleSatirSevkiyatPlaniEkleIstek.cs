/*
 * Request body that pairs a MalCikisHazirlikFisi with a list of SevkiyatPlaniFisIdleri.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class MalCikisHazirlikFisiGoruntuleSatirSevkiyatPlaniEkleIstek
{
    /// <summary>
    /// The id list starts empty rather than null.
    /// </summary>
    public MalCikisHazirlikFisiGoruntuleSatirSevkiyatPlaniEkleIstek()
    {
        SevkiyatPlaniFisIdleri = [];
    }

    public MalCikisHazirlikFisi Fis { get; set; }

    public List<int> SevkiyatPlaniFisIdleri { get; set; }
}
