/*
 * When a production order changes, cost is recalculated (0), not recalculated (1), or the user is
 * asked (Sor, 2); the zero default recalculates.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum UretimEmriDegistirmedeMaliyetHesaplamaDurumu
    {
        [Display(Name = "Hesaplansın")]
        Hesaplansin = 0,
        [Display(Name = "Hesaplanmasın")]
        Hesaplanmasin,
        [Display(Name = "Sor")]
        Sor,
    }
}
