/*
 * Kind of special shift as short: regular 0, extra work 1, weekend work 2, holiday work 3, each
 * with a Display name.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    public enum OzelVardiyaTuru : short 
    {
        [Display(Name = "Mesai")]
        Mesai = 0,
        [Display(Name = "Ek Çalışma")]
        EkCalisma = 1,
        [Display(Name = "Hafta Sonu Çalışması")]
        HaftaSonuCalismasi = 2,
        [Display(Name = "Tatil Günü Çalışması")]
        TatilGunuCalismasi = 3
    }
}
