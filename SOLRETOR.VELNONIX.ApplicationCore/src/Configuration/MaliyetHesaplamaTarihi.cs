/*
 * Selects the date that cost calculation uses: today or the production record, start, end or due
 * date, as int 0 to 4. This is the same numbering as ERPFisTarihi, but stored as int.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum MaliyetHesaplamaTarihi : int
    {
        // Enum değerlerini değiştirmeyin, veri tabanında kaydedilen değerler değişir!!
        [Display(Name = "Günün Tarihi")]       GununTarihi = 0,
        [Display(Name = "Üretim Kayıt Tarihi")]UretimKayitTarihi = 1,
        [Display(Name = "Üretim Başlama Tarihi")] UretimBaslamaTarihi = 2,
        [Display(Name = "Üretim Bitiş Tarihi")] UretimBitisTarihi = 3,
        [Display(Name = "Üretim Termin Tarihi")] UretimTerminTarihi = 4
    }
}
