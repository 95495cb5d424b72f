/*
 * Short-backed file attachment categories; values run 1 to 11, then jump to 20 for
 * ProsesKaliteKontrol.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum DosyaTuru : short
    {
        ReceteMamul = 1,
        UretimMamul = 2,
        TeklifMamul = 3,

        ReceteHammadde = 4,
        UretimHammadde = 5,
        TeklifHammadde = 6,
        MalzemeKatalog = 7,
        MalzemeDokuman = 8,

        Numune = 9,
        OperatorSertifika = 10,
        CariSertifika = 11,
        ProsesKaliteKontrol = 20,
    }
}
