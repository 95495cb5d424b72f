/*
 * What a V2 package line refers to: a product (0) or a consumption item (1).
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum TanimliPaketV2ReferansTuru : short
    {
        Mamul = 0,
        Sarf = 1
    }
}
