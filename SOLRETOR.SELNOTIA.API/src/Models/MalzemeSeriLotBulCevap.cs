/*
 * Combines SeriLotId, SeriLotKodu, SeriLotAciklamasi and the SERILOTN_SLTYPE value with MalzemeId,
 * MalzemeKodu, MalzemeAciklamasi, the ITEMS_TRACKTYPE value in Izleme, and BirimId with Birim.
 */
using SOLRETOR.Logo.Models;

namespace SOLRETOR.SELNOTIA.API.Models;

public class MalzemeSeriLotBulCevap
{
    public int SeriLotId { get; set; }
    public string SeriLotKodu { get; set; }
    public string SeriLotAciklamasi { get; set; }
    public SERILOTN_SLTYPE SeriLotTuru { get; set; }

    public int MalzemeId { get; set; }
    public string MalzemeKodu { get; set; }
    public string MalzemeAciklamasi { get; set; }
    public ITEMS_TRACKTYPE Izleme { get; set; }
    public int BirimId { get; set; }
    public string Birim { get; set; }

    /// <summary>
    /// Every string property starts empty; the Id and enum fields keep their default values of 0
    /// and the enum's zero value.
    /// </summary>
    public MalzemeSeriLotBulCevap()
    {
        SeriLotKodu = string.Empty;
        SeriLotAciklamasi = string.Empty;
        MalzemeKodu = string.Empty;
        MalzemeAciklamasi = string.Empty;
        Birim = string.Empty;
    }
}
