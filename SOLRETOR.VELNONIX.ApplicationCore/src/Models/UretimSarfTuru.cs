/*
 * Numbered explicitly from 1; Hizmet adds a third kind at 3.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum UretimSarfTuru : short
    {
        Malzeme = 1,
        Masraf = 2,
        Hizmet = 3
    }
}
