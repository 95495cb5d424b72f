/*
 * Request body that carries a SevkiyatPlaniFisi and a barcode string.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.API.Models
{
    public class SevkiyatPlaniFisiGoruntuleSatirEkleBarkodIstek
    {
        public SevkiyatPlaniFisi Fis { get; set; }

        /// <summary>
        /// DataAnnotations validation rejects a Barkod that is null, empty or whitespace; Fis has
        /// no such check.
        /// </summary>
        [Required]
        public string Barkod { get; set; }
    }
}
