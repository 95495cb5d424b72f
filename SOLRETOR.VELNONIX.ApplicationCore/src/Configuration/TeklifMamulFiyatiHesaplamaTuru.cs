/*
 * Chooses how a quote's product price is derived: from consumption-line prices (0) or from the
 * product margin rate (1), with values implicit.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum TeklifMamulFiyatiHesaplamaTuru : short
    {
        [Display(Name = "Sarf Satırı Fiyatı")]
        SarfSatirlariFiyatindan,
        [Display(Name = "Mamul Marj Oranı")]
        MamulMarjOranindan
    }
}
