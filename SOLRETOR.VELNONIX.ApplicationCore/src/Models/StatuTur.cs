/*
 * Whether a status definition applies to a production (1) or an operation (2).
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum StatuTur : short
    {
        Uretim = 1,
        Operasyon = 2
    }
}
