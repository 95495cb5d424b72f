using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.API.Models;

/// <summary>
/// Body of PUT api/Uretimler/{id}/SeriLotlar. With no slip ids the lines are saved as planned
/// serial/lots; otherwise they are saved against the given production slips.
/// </summary>
public class UretimSeriLotKaydetIstek
{
    public UretimSeriLotKaydetIstek()
    {
        SeriLotlar = new List<UretimSeriLot>();
        UretimFisIdleri = new List<int>();
    }

    public List<UretimSeriLot> SeriLotlar { get; set; }

    public List<int> UretimFisIdleri { get; set; }
}
