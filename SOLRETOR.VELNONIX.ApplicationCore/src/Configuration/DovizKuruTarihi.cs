/*
 * Selects which date the exchange rate is taken from: production date, entry date or today's date,
 * stored as int values 0, 1 and 2.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum DovizKuruTarihi : int
    {
        // Enum değerlerini değiştirmeyin, veri tabanında kaydedilen değerler değişir!!
        [Display(Name = "Üretim Tarihi")]       UretimTarihi = 0,
        [Display(Name = "Giriş Tarihi")]        GirisTarihi = 1,
        [Display(Name = "Günün Tarihi")]        GununTarihi = 2
    }
}
