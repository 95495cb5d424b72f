using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.API.Models;

/// <summary>
/// Body of PATCH api/IsEmirleri/{id}/Durum: the new status, the reason entered for it and the work
/// order machines it applies to.
/// </summary>
public class IsEmriDurumunuDegistirParametreler
{
    public IsEmriDurumunuDegistirParametreler()
    {
        Gerekce = string.Empty;
        GerekceDeger = string.Empty;
        IsEmriMakineIdler = new List<int>();
    }

    public IsEmriDurumu Durum { get; set; }

    public string Gerekce { get; set; }

    public string GerekceDeger { get; set; }

    public List<int> IsEmriMakineIdler { get; set; }
}
