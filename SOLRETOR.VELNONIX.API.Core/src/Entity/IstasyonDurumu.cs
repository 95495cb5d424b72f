/*
 * Int32 enum mapping Beklemede, Basladi, Tamamlandi and Durduruldu to the codes 0 to 3.
 */
namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    public enum IstasyonDurumu : Int32
    {

        Beklemede = 0x0,
        Basladi = 0x1,
        Tamamlandi = 0x2,
        Durduruldu = 0x3
    }
}
