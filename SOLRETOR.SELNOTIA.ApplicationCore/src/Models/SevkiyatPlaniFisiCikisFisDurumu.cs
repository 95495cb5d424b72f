/*
 * Short-backed stages numbered in tens with Display labels. Each stage pairs an ongoing value
 * ending in 0 with a finished one ending in 1, e.g. Yukleniyor 30 then Yuklendi 31, and
 * IrsaliyeOlusturuldu 50 is the highest.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;
public enum SevkiyatPlaniFisiCikisFisDurumu : short
{
    [Display(Name = "Beklemede ")]
    Beklemede = 0,
    [Display(Name = "Hazırlanıyor")]
    Hazirlaniyor = 10,
    [Display(Name = "Hazırlandı")]
    Hazirlandi = 11,
    [Display(Name = "Paketleniyor")]
    Paketleniyor = 20,
    [Display(Name = "Paketlendi")]
    Paketlendi = 21,
    [Display(Name = "Yükleniyor")]
    Yukleniyor = 30,
    [Display(Name = "Yüklendi")]
    Yuklendi = 31,
    [Display(Name = "İndiriliyor")]
    Indiriliyor = 40,
    [Display(Name = "İndirildi")]
    Indirildi = 41,
    [Display(Name = "İrsaliye Oluşturuldu")]
    IrsaliyeOlusturuldu = 50
}
