/*
 * Short-backed material movement kinds: service, stock and warehouse entries and exits.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public enum MalzemeGirisCikisHareketTuru : short
    {
        Hizmet = 0,
        StokGiris = 1,
        AmbardanGiris = 2,
        AmbardanCikis = 3,
        StokCikisi = 4,
    }
}
