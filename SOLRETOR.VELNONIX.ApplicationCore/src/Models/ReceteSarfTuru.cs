/*
 * Numbering starts at 1, so a zero default matches no member.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum ReceteSarfTuru : short
    {
        Malzeme = 1,
        Masraf = 2
    }
}
