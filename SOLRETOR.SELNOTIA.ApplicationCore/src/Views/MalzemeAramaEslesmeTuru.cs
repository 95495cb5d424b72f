/*
 * Int-backed match kinds 0 to 6 with Display labels; GenelArama is 0, so an unset value reads as
 * GenelArama, and each new kind needs its own number.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Views;
public enum MalzemeAramaEslesmeTuru : int
{
    [Display(Name = "Genel Arama")]
    GenelArama = 0,
    [Display(Name = "Birimli Barkod")]
    BirimliBarkod = 1,
    [Display(Name = "Ürün Barkodu")]
    UrunBarkodu = 2,
    [Display(Name = "Seri/Lot Kodu")]
    SeriLotKodu = 3,
    [Display(Name = "İzleme No")]
    IzlemeNumarasi = 4,
    [Display(Name = "Malzeme Kodu")]
    MalzemeKodu = 5,
    [Display(Name = "Malzeme Üretici Kodu")]
    MalzemeUreticiKodu = 6,
}
