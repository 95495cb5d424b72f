/*
 * No markup is 0; BirimMaliyet and ToplamMaliyet follow as 1 and 2.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum MarkupTuru : short
    {
        Yok = 0,
        BirimMaliyet,
        ToplamMaliyet
    }
}
