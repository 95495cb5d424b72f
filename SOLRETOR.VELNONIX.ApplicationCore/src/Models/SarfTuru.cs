/*
 * Consumption line kind: material, expense or service, numbered 1–3 with no zero member.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum SarfTuru : short
    {
        Malzeme = 1,
        Masraf = 2,
        Hizmet = 3
    }
}
