/*
 * Inherits every Istasyon member and adds five integer counters: Beklemede, Basladi, Durduruldu,
 * Tamamlandi and Park.
 */
using SOLRETOR.VELNONIX.API.Core.Entity;

namespace SOLRETOR.VELNONIX.API.Core.Models;

public class IstasyonIstatistikViewModel : Istasyon
{
    public int Beklemede { get; set; }
    public int Basladi { get; set; }
    public int Durduruldu { get; set; }
    public int Tamamlandi { get; set; }
    public int Park { get; set; }
}
