using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.API.Models;

/// <summary>
/// Body of PATCH api/Uretimler/{id}/Durum.
/// </summary>
public class UretimDurumunuDegistirParametreler
{
    public UretimDurumu Durum { get; set; }
}
