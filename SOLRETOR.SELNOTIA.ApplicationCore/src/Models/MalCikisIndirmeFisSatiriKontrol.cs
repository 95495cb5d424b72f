/*
 * Holds a KontrolNo and Tarih for a MalCikisIndirmeFisSatiri, joined through
 * MalCikisIndirmeFisSatiriId. KontrolNo is Required without AllowEmptyStrings and capped at 100
 * characters, so the constructor's empty string must be replaced before validation passes.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class MalCikisIndirmeFisSatiriKontrol
    {
        public int Id { get; set; }
        public int MalCikisIndirmeFisSatiriId { get; set; }

        [Required]
        [MaxLength(100)]
        public string KontrolNo { get; set; } = default!;
        public DateTime Tarih { get; set; }

        public MalCikisIndirmeFisSatiri MalCikisIndirmeFisSatiri { get; set; } = null!;


        public MalCikisIndirmeFisSatiriKontrol()
        {
            KontrolNo = string.Empty;
            MalCikisIndirmeFisSatiri = null!;
        }
    }
}
