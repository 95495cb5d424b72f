/*
 * Flags set of exit control form sections; members combine with OR, e.g. GenelBilgiler | Sevk |
 * KargoBilgileri = 1 + 4 + 8 = 13, and Hicbiri is the empty set.
 */
namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    using SOLRETOR.VELNONIX.ApplicationCore.Utils;
    using System;
    using System.ComponentModel.DataAnnotations;

    [Flags]
    public enum CikisKontrolFormuModulleri
    {
        [Display(Name = "Hiçbiri")]
        Hicbiri = 0,
        [Display(Name = "Genel Bilgiler")]
        GenelBilgiler = 1,
        [Display(Name = "Sevk")]
        Sevk = 4,
        [Display(Name = "Kargo Bilgileri")]
        KargoBilgileri = 8,
    }
}
