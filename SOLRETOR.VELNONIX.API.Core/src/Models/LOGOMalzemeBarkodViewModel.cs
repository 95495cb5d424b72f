/*
 * Holds a material's id, code and description, plus a barcode that may be null.
 */
namespace SOLRETOR.VELNONIX.API.Core.Models;

public class LOGOMalzemeBarkodViewModel
{
    public int Id { get; set; }
    public string Kod { get; set; } = null!;
    public string Aciklama { get; set; } = null!;
    public string? Barkod { get; set; }
}
