/*
 * The parts a template or numbering pattern can be built from: literal text, material code,
 * several dates, counters and a production number.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum SablonVeNumaralarAlanTuru : short
    {
        SabitYazi = 0,
        MalzemeKodu = 1,
        Tarih = 2,
        FisTarihi = 3,
        ArtanNumara = 4,
        GunlukArtanNumara = 5,
        UretimNo = 6,
        KayitTarihi = 7,
        BaslangicTarihi = 8,
        TerminTarihi = 9,
        BitisTarihi = 10,
    }
}
