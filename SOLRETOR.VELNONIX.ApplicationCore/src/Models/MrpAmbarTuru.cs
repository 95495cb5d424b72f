/*
 * MRP warehouse roles by position: Mamul 0, YariMamul 1, Sarf 2, Ambalaj 3.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum MrpAmbarTuru : short
    {
        Mamul,
        YariMamul,
        Sarf,
        Ambalaj
    }
}
