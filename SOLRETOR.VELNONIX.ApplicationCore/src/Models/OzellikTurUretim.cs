/*
 * Three short-backed values numbered implicitly: Uretim 0, Mamul 1, Operasyon 2.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum OzellikTurUretim : short
    {
        Uretim,
        Mamul,
        Operasyon
    }
}
