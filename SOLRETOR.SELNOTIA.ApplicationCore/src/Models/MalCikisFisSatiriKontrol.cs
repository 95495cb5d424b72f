/*
 * MalCikisFisSatiriKontrol records a KontrolNo and a Tarih against one MalCikisFisSatiri, linked
 * by MalCikisFisSatiriId.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class MalCikisFisSatiriKontrol
    {
        public int Id { get; set; }
        public int MalCikisFisSatiriId { get; set; }
        /// <summary>
        /// KontrolNo has plain [Required], so the empty string set in the constructor fails
        /// validation until a value is assigned.
        /// </summary>
        [Required]
        [MaxLength(100)]
        public string KontrolNo { get; set; }
        public DateTime Tarih { get; set; }

        public MalCikisFisSatiri? MalCikisFisSatiri { get; set; }

        public MalCikisFisSatiriKontrol()
        {
            KontrolNo = string.Empty;
            MalCikisFisSatiri = null;
        }
    }
}
