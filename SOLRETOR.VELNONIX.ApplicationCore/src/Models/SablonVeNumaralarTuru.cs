/*
 * Template and numbering categories, starting at 1; the default 0 matches none of them.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum SablonVeNumaralarTuru : short
    {
        SeriLot = 1,
        IzlemeNo = 2,
        OzelVardiya = 3
    }
}
