/*
 * Module a predefined package belongs to: production (0, the default) or recipe (1).
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum TanimliPaketModul : short
    {
        Uretim = 0,
        Recete = 1
    }
}
