/*
 * Short-backed uses of an ERP cost center: product, consumption, accounting.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum ErpMasrafMerkeziKullanimTuru : short
    {
        Mamul = 0,
        Sarf = 1,
        Muhasebe = 2,
    }
}
