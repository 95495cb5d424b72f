/*
 * Holds one KontrolNo and Tarih record for a MalCikisHazirlikFisSatiri, joined through
 * MalCikisHazirlikFisSatiriId. KontrolNo is Required without AllowEmptyStrings, so the empty
 * string the constructor assigns fails validation until a value of up to 100 characters is set.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class MalCikisHazirlikFisSatiriKontrol
    {
        public int Id { get; set; }
        public int MalCikisHazirlikFisSatiriId { get; set; }

        [Required]
        [MaxLength(100)]
        public string KontrolNo { get; set; } = default!;
        public DateTime Tarih { get; set; }

        public MalCikisHazirlikFisSatiri MalCikisHazirlikFisSatiri { get; set; } = null!;


        public MalCikisHazirlikFisSatiriKontrol()
        {
            KontrolNo = string.Empty;
            MalCikisHazirlikFisSatiri = null!;
        }
    }
}
