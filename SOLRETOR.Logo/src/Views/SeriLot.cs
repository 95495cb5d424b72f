/*
 * Settable properties only: Tur is a SERILOTN_SLTYPE enum, and Miktar is a double kept alongside
 * BirimId and Birim.
 */
using SOLRETOR.Logo.Models;
namespace SOLRETOR.Logo.Views;

public class SeriLot
{
    public int Id { get; set; }
    public int MalzemeId { get; set; }
    public SERILOTN_SLTYPE Tur { get; set; }
    public string Kod { get; set; }
    public string Aciklama { get; set; }
    public int BirimId { get; set; }
    public string Birim { get; set; }
    public double Miktar { get; set; }
}
