/*
 * Asks for a recipe choice for one goods issue line, named by its index, giving the line's
 * material and the candidate recipes to pick from.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO;

public class MalCikisFisSatiriReceteSecimIstegiDto
{
    public int SatirIndeks { get; set; }
    public int MalzemeId { get; set; }
    public string MalzemeKodu { get; set; }
    public string MalzemeAciklamasi { get; set; }
    public List<SevkiyatBilesenKontrolReceteDto> Receteler { get; set; }

    public MalCikisFisSatiriReceteSecimIstegiDto()
    {
        MalzemeKodu = string.Empty;
        MalzemeAciklamasi = string.Empty;
        Receteler = [];
    }
}
