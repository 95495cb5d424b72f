/*
 * Compatibility dimension in the quote configurator: KanatTipi (0) or SacTipi (1).
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum TeklifKonfiguratorUyumlulukTur : short
    {
        KanatTipi = 0,
        SacTipi = 1,
    }
}
