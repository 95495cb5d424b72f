/*
 * Holds one KontrolNo with its Tarih for a SayimFisSatiri. Required without AllowEmptyStrings
 * means the constructor's empty KontrolNo fails validation until a non-empty value of at most 100
 * characters is set.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class SayimFisSatiriKontrol
    {
        public int Id { get; set; }
        public int SayimFisSatiriId { get; set; }
        [Required, MaxLength(100)] public string KontrolNo { get; set; }
        public DateTime Tarih { get; set; }
        public SayimFisSatiri SayimFisSatiri { get; set; }

        public SayimFisSatiriKontrol()
        {
            KontrolNo = string.Empty;
            SayimFisSatiri = null!;
        }
    }
}
