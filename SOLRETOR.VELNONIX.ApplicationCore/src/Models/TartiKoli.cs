/*
 * Maps a TartiKoli row; with no Column attributes, columns take the property names. AnaKoli is
 * another TartiKoli, and AnaKoliId is nullable so a row can stand without one.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TartiKoli")]
    public class TartiKoli
    {
        public TartiKoli()
        {
            TekrarKontrolNo = string.Empty;
        }

        public int Id { get; set; }
        public short Tur { get; set; }
        public int? AnaKoliId { get; set; }
        public int Adet { get; set; }
        public double Agirlik { get; set; }
        /// <summary>
        /// AllowEmptyStrings lets the constructor's empty TekrarKontrolNo pass validation.
        /// </summary>
        [Required(AllowEmptyStrings = true), MaxLength(100)]
        public string TekrarKontrolNo { get; set; }
        public int KullaniciId { get; set; }
        public DateTime Tarih { get; set; }

        public TartiKoli AnaKoli { get; set; }
    }
}
