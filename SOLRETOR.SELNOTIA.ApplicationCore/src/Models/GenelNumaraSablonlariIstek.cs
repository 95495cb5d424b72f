/*
 * Request model for a general numbering template, inheriting from KayitBilgisi.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class GenelNumaraSablonlariIstek : KayitBilgisi
    {
        public int Id { get; set; }
        [Required]
        [MaxLength(100)]
        public string Aciklama { get; set; } = string.Empty; 
        [Required]
        public GenelNumaraSablonTuru Tur { get; set; }
        /// <summary>
        /// Starts as an empty list, so template fields can be added without a null check.
        /// </summary>
        public List<GenelNumaraSablonAlani> Alanlar { get; set; } = new List<GenelNumaraSablonAlani>();
    }
}
