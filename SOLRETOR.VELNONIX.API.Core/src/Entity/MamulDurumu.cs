/*
 * Int enum with the same four names and 0 to 3 codes as IstasyonDurumu.
 */
using System.Reflection.Metadata.Ecma335;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    public enum MamulDurumu : int
    {

        Beklemede = 0x0,
        Basladi = 0x1,
        Tamamlandi = 0x2,
        Durduruldu = 0x3

    }
}
