/*
 * Short-backed field selector for template product rows: quantity, quantity ratio, cost share.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    public enum UretimTaslakMamulAlani : short
    {
        Miktar = 0,
        MiktarOrani = 1,
        MaliyetDagitimOrani = 2,
    }
}
