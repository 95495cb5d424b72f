/*
 * Lists the reference date from which a production-entry material's last-use date is counted:
 * today, or the production's record, start, end, due or entry date.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum UretimdenGirisMalzemeSonTuketimTarihiReferansTarihi : short
    {
        [Display(Name = "Günün Tarihi")]
        GununTarihi = 0,
        [Display(Name = "Üretim Kayıt Tarihi")]
        UretimKayitTarihi = 1,
        [Display(Name = "Üretim Başlama Tarihi")]
        UretimBaslamaTarihi = 2,
        [Display(Name = "Üretim Bitiş Tarihi")]
        UretimBitisTarihi = 3,
        [Display(Name = "Üretim Termin Tarihi")]
        UretimTerminTarihi = 4,
        [Display(Name = "Üretimden Giriş Tarihi")]
        UretimdenGirisTarihi = 5,
        /// <summary>
        /// Valued 100, not 6, so it sits apart from the 0 to 5 run and a range test over that run
        /// leaves it out.
        /// </summary>
        [Display(Name = "Günün Başlangıç Tarihi")]
        GununBaslangicTarihi = 100,
    }
}
