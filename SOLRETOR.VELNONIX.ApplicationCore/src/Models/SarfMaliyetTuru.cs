/*
 * Ways a consumption line's cost is determined, stored as a short with a Display name on each
 * member. The numbering has gaps (no 4, 11, 13–16, 20–54 or 56–99), so members are identified by
 * value rather than position. C# accepts an integer cast from a gap, but the result matches no
 * member.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using SOLRETOR.VELNONIX.ApplicationCore.Utils;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// EnumDisplayTypeConverter is registered through TypeConverterAttribute, so
    /// TypeDescriptor-based conversions of this enum use that class instead of the default enum
    /// converter.
    /// </summary>
    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum SarfMaliyetTuru : short
    {
        [Display(Name="Manuel Maliyetlendirme")]
        ManuelMaliyetlendirme = 0,

        [Display(Name="Tanımlı Satınalma Fiyatı")]
        TanimliSatinalmaFiyati = 1,

        [Display(Name="Tanımlı Satış Fiyatı")]
        TanimliSatisFiyati = 2,

        [Display(Name="Ortalama Maliyeti")]
        OrtalamaMaliyeti = 3,  //Logo tablo::LG_XXX_010_STDCOST, alan::AVGCOST

        [Display(Name="Son Satınalma Maliyeti")]
        SonSatinalmaMaliyeti = 5,  //Logo tablo::LG_XXX_PRCLIST, alan::PRICE

        [Display(Name="Son Satış Maliyeti")]
        SonSatisMaliyeti = 6, //Logo tablo::LG_XXX_PRCLIST, alan::PRICE

        [Display(Name="Son Satınalma Maliyeti (Net)")]
        SonSatinalmaMaliyetiNet = 7, //Logo tablo::LG_XXX_PRCLIST, alan::PRICE

        [Display(Name="Son Satış Maliyeti (Net)")]
        SonSatisMaliyetiNet = 8,  //Logo tablo::LG_XXX_PRCLIST, alan::PRICE

        [Display(Name="Son Üretimden Giriş Maliyeti")]
        SonUretimdenGirisMaliyeti = 9,  //Logo tablo::LG_XXX_PRCLIST, alan::PRICE

        [Display(Name="Reçete Birim Maliyeti")]
        ReceteBirimMaliyeti = 10,

        [Display(Name="FIFO Maliyeti")]
        FifoMaliyeti = 12,  //Logo view::VI_XXX_YYY_FICOST , alan::COST

        [Display(Name="Son Giriş Maliyeti")]
        SonGirisMaliyeti = 17,  //Logo procedure::WOLCOST

        [Display(Name="ERP Maliyeti")]
        ERPMaliyeti = 18,

        [Display(Name="Stokta Kalanların Ortalaması")]
        StoktaKalanlarinOrtalamasi = 19,  //Logo procedure::WOLCOST

        [Display(Name="Tanımlı Fiyat")]
        MasrafTanimliFiyat = 55,  //Logo tablo::LG_XXX_PRCLIST, alan::PRICE

        /// <summary>
        /// At 100, SatirBazliMaliyetTuru stands apart from the other cost sources; its Display name
        /// says the cost is set per line.
        /// </summary>
        [Display(Name="Satır Bazlı Maliyet")]
        SatirBazliMaliyetTuru = 100
    }
}
