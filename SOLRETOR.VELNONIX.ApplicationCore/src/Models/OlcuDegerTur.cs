/*
 * Kind of owner for a measurement value, numbered 0 to 3 by position.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum OlcuDegerTur : short
    {
        UretimMamul,
        ReceteMamul,

        KontrolFormSiparis,
        KontrolFormUretim,
    }
}
