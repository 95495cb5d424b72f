/*
 * Returns the chosen recipe Id for the line at SatirIndeks.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO;

public class MalCikisFisSatiriSecilenReceteDto
{
    public int SatirIndeks { get; set; }
    public int ReceteId { get; set; }
}
