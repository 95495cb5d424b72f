/*
 * Tracked document kind: purchase order (1) or request slip (2).
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum TalepSiparisTakipTuru : short
    {
        SatinAlmaSiparisi = 1,
        TalepFisi         = 2
    }
}
