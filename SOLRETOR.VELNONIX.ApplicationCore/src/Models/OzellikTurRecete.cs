/*
 * Two short-backed values with implicit numbering: Recete 0, Mamul 1.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum OzellikTurRecete : short
    {
        Recete,
        Mamul
    }
}
