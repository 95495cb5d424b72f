/*
 * Short-backed areas a field permission applies to, numbered from 1.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum AlanYetkiTuru : short
    {
        Uretim = 1,
        Mamul = 2,
        Sarf = 3,
        Siparis = 4,
    }
}
