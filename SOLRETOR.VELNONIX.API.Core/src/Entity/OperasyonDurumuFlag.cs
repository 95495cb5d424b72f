/*
 * Flags enum with one bit per state, so Basladi | Durduruldu stores as 0x0A; Yok is 0.
 */
namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    [Flags]
    public enum OperasyonDurumuFlag : short
    {
        Yok = 0x00,
        Beklemede = 0x01,
        Basladi = 0x02,
        Tamamlandi = 0x04,
        Durduruldu = 0x08,
        Park = 0x10

    }
}
