/*
 * Scale property value kind: integer (1), decimal (2) or formula (6); 3–5 are unused.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum TartiOzellikTur : short
    {
        TamSayi = 1,
        VirgulluSayi = 2,
        Formul = 6
    }
}
