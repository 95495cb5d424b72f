/*
 * Lists license states, with explicit values from 0 through 4.
 */
namespace SOLRETOR.VELNONIX.Infrastructure.Lisans
{
    public enum LisansDurumu
    {
        TanimliDegil = 0,
        SuresiDolmus = 1,
        Sureli = 2,
        BayiSeti = 3,
        Sinirsiz = 4,
    }
}
