/*
 * Short-backed kinds numbered explicitly from 1: Mamul, Sarf, Fire.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum SeriLotNoTanimTipi : short
    {
        Mamul = 1,
        Sarf = 2,
        Fire = 3
    }
}
