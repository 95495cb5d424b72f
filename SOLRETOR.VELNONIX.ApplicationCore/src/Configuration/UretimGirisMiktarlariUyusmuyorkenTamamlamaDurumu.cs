/*
 * Decides completion when production entry quantities disagree: complete only if quantities are
 * updated from entries (0), complete by expected quantities (1), or do not complete (2).
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum UretimGirisMiktarlariUyusmuyorkenTamamlamaDurumu
    {
        [Display(Name = "Üretim Miktarları Üretimden Girişlere Güncellenir ise Tamamlansın")]
        GuncellenirseTamamlansin = 0,
        [Display(Name = "Beklenen Miktarlara Göre Tamamlansın")]
        BeklenenMiktalaraGoreTamamlansin,
        [Display(Name = "Tamamlanmasın")]
        Tamamlanmasin,
    }
}
