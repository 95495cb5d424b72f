/*
 * Int16 enum with two values: Pasif as 0 and Aktif as 1.
 */
namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    public enum IstasyonFaaliyet : Int16
    {
        Pasif = 0x0,
        Aktif = 0x1
    }
}
