/*
 * Returns the chosen recipe Id for the line at both indexes.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO;

public class SevkiyatPlaniFisSatiriSecilenReceteDto
{
    public int AltGrupIndeks { get; set; }
    public int SatirIndeks { get; set; }
    public int ReceteId { get; set; }
}
