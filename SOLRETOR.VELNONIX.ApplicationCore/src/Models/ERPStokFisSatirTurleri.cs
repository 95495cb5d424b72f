/*
 * Short-backed ERP stock slip line types; each label carries a two-digit code in parentheses
 * before the slip name, and values are set explicitly rather than by position.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System.ComponentModel.DataAnnotations;

    public enum ERPStokFisSatirTurleri : short
    {
        [Display(Name = "(01) Satinalma İrsaliyesi")]
        SatinalmaFaturasi = 1,
        [Display(Name = "(04) Alinan Hizmet Faturasi")]
        AlinanHizmetFaturasi = 4,
        [Display(Name = "(07) Parakende Satış Faturasi")]
        ParekendeSatisFaturasi = 7,
        [Display(Name = "(08) Toptan Satış Faturasi")]
        ToptanSatisFaturasi = 8,
        [Display(Name = "(09) Verilen Hizmet Faturasi")]
        VerilenHizmetFaturasi = 9,
        [Display(Name = "(11) Fire Fişi")]
        FireFisi = 11,
        [Display(Name = "(13) Sarf Fişi")]
        SarfFisi = 12,
        [Display(Name = "(13) Üretimden Giriş Fişi")]
        UretimdenGirisFisi = 13,
        [Display(Name = "(14) Devir Fişi")]
        DevirFisi = 14,
        /// <summary>
        /// Values jump from 14 to 25 and 26, so the set is sparse and must be matched by value, not
        /// by position.
        /// </summary>
        [Display(Name = "(25) Ambar Fişi")]
        AmbarFisi = 25,
        [Display(Name = "(26) Müstahsil Makbuzu")]
        MustahsilMakbuzu = 26,
    }

}
