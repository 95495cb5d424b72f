using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.API.Models;

/// <summary>
/// Body of PUT api/Uretimler/{id}/PlanlananSeriLotlar, as the SDK sends it: { "seriLotlar": [...] }.
/// </summary>
public class PlanlananSeriLotKaydetIstek
{
    public PlanlananSeriLotKaydetIstek()
    {
        SeriLotlar = new List<SeriLotPlanlanan>();
    }

    public List<SeriLotPlanlanan> SeriLotlar { get; set; }
}
