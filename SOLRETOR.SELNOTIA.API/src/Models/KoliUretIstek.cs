/*
 * Request body with an optional CariId and two strings, CariUnvan and CariKod.
 */
namespace SOLRETOR.SELNOTIA.API.Models;

public class KoliUretIstek
{
    /// <summary>
    /// Both strings start empty, not null.
    /// </summary>
    public KoliUretIstek()
    {
        CariUnvan = string.Empty;
        CariKod = string.Empty;
    }

    public int? CariId { get; set; }

    public string CariUnvan { get; set; }

    public string CariKod { get; set; }
}
