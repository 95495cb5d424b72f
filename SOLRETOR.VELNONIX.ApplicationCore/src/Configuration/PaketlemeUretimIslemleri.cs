/*
 * Selects what a packaging production step does: create a production order, record the accepted
 * quantity, accept and ship, or complete production, stored as short values 0 to 3.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{

    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum PaketlemeUretimIslemleri : short
    {
        // Enum değerlerini değiştirmeyin, veri tabanında kaydedilen değerler değişir!!
        [Display(Name = "Üretim Emri Oluştur")]                                    UretimEmriOlustur = 0,
        /// <summary>
        /// Values 1 to 3 act on an existing production order, going by their display names, while 0
        /// creates one.
        /// </summary>
        [Display(Name = "Üretim Emri > Kabul Miktarı")]                            UretimEmriKabul = 1,
        [Display(Name = "Üretim Emri > Kabul ve Sevk İşlemi")]                     UretimEmriKabulSevk = 2,
        [Display(Name = "Üretim Emri > Üretim Tamamla")]                           UretimEmriTamamla = 3
    }
}
