namespace SOLRETOR.VELNONIX.API.Models;

/// <summary>
/// Suggested first serial/lot number of a product line and the expiry date to use with it.
/// </summary>
public class YeniSeriLotNoUretOneriSonuc
{
    public YeniSeriLotNoUretOneriSonuc()
    {
        BaslangicSeriLotNo = string.Empty;
    }

    public string BaslangicSeriLotNo { get; set; }

    public DateTime SonKullanmaTarihi { get; set; }
}
