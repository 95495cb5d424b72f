/*
 * Whether a definition targets production (0, the default) or an operation (1).
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum TarifTur : short
    {
        Uretim = 0,
        Operasyon = 1
    }
}
