/*
 * Links a MalzemeId to one Barkod string plus MalzemeKodu and MalzemeAciklamasi.
 */
namespace SOLRETOR.Logo.Views;

public class MalzemeBirimBarkod
{
    public int MalzemeId { get; set; }
    public string MalzemeKodu { get; set; }
    public string MalzemeAciklamasi { get; set; }
    public string Barkod { get; set; }
}
