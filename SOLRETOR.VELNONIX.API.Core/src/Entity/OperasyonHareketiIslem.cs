/*
 * Int enum with the same names and 0 to 3 codes as OperasyonDurumu, but without Display labels.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    public enum OperasyonHareketiIslem : int
    {
        IptalEdildi = 0x0,
        Baslatildi = 0x1,
        Tamamlandi = 0x2,
        Durduruldu = 0x3
    }
}
