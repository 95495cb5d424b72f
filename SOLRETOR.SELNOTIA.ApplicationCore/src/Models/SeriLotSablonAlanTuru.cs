/*
 * Short-backed values 0 to 5, from SabitYazi to GunlukArtanNumara.
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

public enum SeriLotSablonAlanTuru : short
{
    SabitYazi = 0,
    MalzemeKodu = 1,
    Tarih = 2,
    FisTarihi = 3,
    ArtanNumara = 4,
    GunlukArtanNumara = 5
}
