/*
 * Asks for a recipe choice for a shipment plan line addressed by sub-group index and line index,
 * with the material and the candidate recipes.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO;

public class SevkiyatPlaniFisSatiriReceteSecimIstegiDto
{
    public int AltGrupIndeks { get; set; }
    public int SatirIndeks { get; set; }
    public int MalzemeId { get; set; }
    public string MalzemeKodu { get; set; }
    public string MalzemeAciklamasi { get; set; }
    public List<SevkiyatBilesenKontrolReceteDto> Receteler { get; set; }

    public SevkiyatPlaniFisSatiriReceteSecimIstegiDto()
    {
        MalzemeKodu = string.Empty;
        MalzemeAciklamasi = string.Empty;
        Receteler = [];
    }
}
