/*
 * Short-backed field selector for template consumption rows: quantity, waste rate, waste quantity.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public enum UretimTaslakSarfAlani : short
    {
        Miktar = 0,
        FireOrani = 1,
        FireMiktari = 2,
    }
}
