/*
 * Request bodies for adding a product or consumable recipe line in shipment component checks; both
 * classes carry the same fields.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.DTO
{
    public class SevkiyatBilesenKontrolReceteMamulEkleIstek
    {
        /// <summary>
        /// Data has no validation attributes, so requests without it still pass validation.
        /// </summary>
        public SevkiyatBilesenKontrolDto Data { get; set; }
        /// <summary>
        /// A non-nullable int always has a value, so Required alone never fails here; Range 1 to
        /// int.MaxValue is what rejects 0 and negative values.
        /// </summary>
        [Required]
        [Range(1, int.MaxValue)]
        public int MalzemeId { get; set; }
        [Required]
        [Range(1, int.MaxValue)]
        public int ReceteId { get; set; }
        [Required]
        [Range(1, int.MaxValue)]
         public int Miktar { get; set; }
    }
    public class SevkiyatBilesenKontrolReceteSarfEkleIstek
    {
        public SevkiyatBilesenKontrolDto Data { get; set; }
        [Required]
        [Range(1, int.MaxValue)]
        public int MalzemeId { get; set; }
        [Required]
        [Range(1, int.MaxValue)]
        public int ReceteId { get; set; }
        [Required]
        [Range(1, int.MaxValue)]
         public int Miktar { get; set; }
    }
}
