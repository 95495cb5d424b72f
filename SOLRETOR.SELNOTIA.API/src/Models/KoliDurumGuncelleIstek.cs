/*
 * Request body with a single bool, Kapali, which defaults to false.
 */
namespace SOLRETOR.SELNOTIA.API.Models;

public class KoliDurumGuncelleIstek
{
    public bool Kapali { get; set; }
}
