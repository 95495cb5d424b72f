/*
 * Kinds of production timing events, stored as short.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum UrtTimeTur : short
    {
        Beklemede = 0,
        Basladi = 1,
        Tamamlandi = 2,
        Durdu = 3
    }
}
