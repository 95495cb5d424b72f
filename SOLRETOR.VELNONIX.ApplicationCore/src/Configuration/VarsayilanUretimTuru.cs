/*
 * Default production type: standard (0), outgoing or incoming subcontract work (1, 2), R&D (3),
 * packaging (4) or slicing (5).
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Configuration
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [TypeConverter(typeof(EnumDisplayTypeConverter))]
    public enum VarsayilanUretimTuru
    {
        [Display(Name = "Standart Üretim")]
        StandartUretim = 0,
        /// <summary>
        /// Values from here on are implicit; inserting a member above shifts every later number.
        /// </summary>
        [Display(Name = "Fason Üretim (Giden)")]
        FasonUretimGiden,
        [Display(Name = "Fason Üretim (Gelen)")]
        FasonUretimGelen,
        [Display(Name = "Ar-Ge Üretim")]
        ArGeUretim,
        [Display(Name = "Paketleme")]
        Paketleme,
        [Display(Name = "Dilimleme Üretimi")]
        Dilimleme,
    }
}
