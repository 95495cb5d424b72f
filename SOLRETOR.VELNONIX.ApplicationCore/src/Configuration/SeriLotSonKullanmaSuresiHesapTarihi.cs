/*
 * Picks the date from which a serial or lot expiry period is counted: today or the record, start,
 * end or due date, stored as short 0 to 4, as in ERPFisTarihi.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{

    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum SeriLotSonKullanmaSuresiHesapTarihi : short
    {
        // Enum değerlerini değiştirmeyin, veri tabanında kaydedilen değerler değişir!!
        [Display(Name = "Günün Tarihi")]       GununTarihi = 0,
        [Display(Name = "Kayıt Tarihi")]       KayitTarihi = 1,
        [Display(Name = "Başlama Tarihi")]     BaslamaTarihi = 2,
        [Display(Name = "Bitiş Tarihi")]       BitisTarihi = 3,
        [Display(Name = "Termin Tarihi")]      TerminTarihi = 4
    }
}
