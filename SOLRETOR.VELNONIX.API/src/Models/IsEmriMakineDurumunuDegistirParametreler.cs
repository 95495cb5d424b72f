using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.API.Models;

/// <summary>
/// Body of PATCH api/IsEmirleri/Makineler/{isEmriMakineId}/Durum.
/// </summary>
public class IsEmriMakineDurumunuDegistirParametreler
{
    public MakineDurumu Durum { get; set; }
}
