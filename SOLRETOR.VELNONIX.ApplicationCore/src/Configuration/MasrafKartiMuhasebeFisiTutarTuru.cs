/*
 * Sets whether an expense card amount goes to the debit (0) or the credit (1) side of an
 * accounting slip.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Utils;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{

    [TypeConverter( typeof( EnumDisplayTypeConverter ) )]
    public enum MasrafKartiMuhasebeFisiTutarTuru : int
    {
        // Enum değerlerini değiştirmeyin, veri tabanında kaydedilen değerler değişir!!
        [Display(Name = "Borç")]                Borc = 0,
        [Display(Name = "Alacak")]              Alacak = 1
    }
}
