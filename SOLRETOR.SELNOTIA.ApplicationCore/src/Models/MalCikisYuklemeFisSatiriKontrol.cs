/*
 * Holds a KontrolNo and Tarih for a MalCikisYuklemeFisSatiri, joined through
 * MalCikisYuklemeFisSatiriId. KontrolNo is Required without AllowEmptyStrings and capped at 100
 * characters, so the constructor's "" fails validation until a value is assigned.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class MalCikisYuklemeFisSatiriKontrol
    {
        public int Id { get; set; }
        public int MalCikisYuklemeFisSatiriId { get; set; }

        [Required]
        [MaxLength(100)]
        public string KontrolNo { get; set; } = default!;
        public DateTime Tarih { get; set; }

        public MalCikisYuklemeFisSatiri MalCikisYuklemeFisSatiri { get; set; } = null!;


        public MalCikisYuklemeFisSatiriKontrol()
        {
            KontrolNo = string.Empty;
            MalCikisYuklemeFisSatiri = null!;
        }
    }
}
