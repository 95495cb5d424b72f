/*
 * Time unit for an expense duration, with Yok at 0 meaning none.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum MasrafSureHesapTuru : short
    {
        Yok = 0,
        Saat = 1,
        Dakika = 2,
        Saniye = 3
    }
}
