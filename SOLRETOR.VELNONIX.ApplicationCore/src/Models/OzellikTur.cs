/*
 * Property data types 0 to 6, where Formul at 6 extends the shared 0 to 5 list.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum OzellikTur : short
    {
        Yazi = 0,
        TamSayi = 1,
        VirgulluSayi = 2,
        EvetHayir = 3,
        Tarih = 4,
        Secenek = 5,
        Formul = 6
    }
}
