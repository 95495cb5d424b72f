/*
 * Request body that pairs a MalCikisHazirlikFisi with a list of MalCikisFisIdleri.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class MalCikisHazirlikFisiGoruntuleSatirMalCikisEkleIstek
{
    /// <summary>
    /// The id list starts empty rather than null.
    /// </summary>
    public MalCikisHazirlikFisiGoruntuleSatirMalCikisEkleIstek()
    {
        MalCikisFisIdleri = [];
    }

    public MalCikisHazirlikFisi Fis { get; set; }

    public List<int> MalCikisFisIdleri { get; set; }
}
