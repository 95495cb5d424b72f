/*
 * Short-backed stock slip types with explicit values; unlike the Configuration enums it carries
 * Display labels but no TypeConverter attribute.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.DTO
{
    using System.ComponentModel.DataAnnotations;

    public enum StokFisiTuru : short
    {
        [Display(Name = "Satınalma İrsaliyesi")]
        SatinalmaIrsaliyesi = 1,
        [Display(Name = "Perakende Satış İade İrsaliyesi")]
        PerakendeSatisIadeIrsaliyesi = 2,
        [Display(Name = "Toptan Satış İade İrsaliyesi")]
        ToptanSatisIadeIrsaliyesi = 3,
        [Display(Name = "Konsinye Çıkış İade İrsaliyesi")]
        KonsinyeCikisIadeIrsaliyesi = 4,
        [Display(Name = "Konsinye Giriş İrsaliyesi")]
        KonsinyeGirisIrsaliyesi = 5,
        [Display(Name = "Satınalma İade İrsaliyesi")]
        SatinalmaIadeIrsaliyesi = 6,
        [Display(Name = "Perakende Satış İrsaliyesi")]
        PerakendeSatisIrsaliyesi = 7,
        [Display(Name = "Toptan Satış İrsaliyesi")]
        ToptanSatisIrsaliyesi = 8,
        /// <summary>
        /// Labelled as the consignment exit slip; its return counterpart is
        /// KonsinyeCikisIadeIrsaliyesi at 4.
        /// </summary>
        [Display(Name = "Konsinye Çıkış İrsaliyesi")]
        KonsinyeIadeIrsaliyesi = 9,
        [Display(Name = "Konsinye Giriş İade İrsaliyesi")]
        KonsinyeGirisIadeIrsaliyesi = 10,
        [Display(Name = "Fire Fişi")]
        FireFisi = 11,
        [Display(Name = "Sarf Fişi")]
        SarfFisi = 12,
        [Display(Name = "Üretimden Giriş Fişi")]
        UretimdenGirisFisi = 13,
        [Display(Name = "Devir Fişi")]
        DevirFisi = 14,
        /// <summary>
        /// Numbering jumps from 14 to 25 and later to 50, so values are not contiguous and cannot
        /// serve as array indexes.
        /// </summary>
        [Display(Name = "Ambar Fişi")]
        AmbarFisi = 25,
        [Display(Name = "Mustahsil İrsaliyesi")]
        MustahsilIrsaliyesi = 26,
        /// <summary>
        /// Count surplus (50) and count shortage (51) form their own pair.
        /// </summary>
        [Display(Name = "Sayım Fazlası Fişi")]
        SayimFazlasiFisi = 50,
        [Display(Name = "Sayım Eksiği Fişi")]
        SayimEksigiFisi = 51,
    }
}
