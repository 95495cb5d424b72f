/*
 * Maps a name-value setting in AYAR2 whose key is the parameter name itself, so each name can
 * appear only once.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("AYAR2")]
    public class SistemAyar
    {
        [Key]
        [Required]
        [MaxLength(255)]
        [Column("PAD")]
        public string ParametreAdi { get; set; }
        /// <summary>
        /// AllowEmptyStrings lets the description be empty under validation, while the value below
        /// uses plain [Required], which rejects an empty string; a new setting therefore fails
        /// validation until ParametreDegeri is filled.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [MaxLength(1000)]
        [Column("ACK")]
        public string Aciklama { get; set; }
        [Required]
        [MaxLength(1000)]
        [Column("DEGER")]
        public string ParametreDegeri { get; set; }

        public SistemAyar()
        {
            ParametreAdi = string.Empty;
            Aciklama = string.Empty;
            ParametreDegeri = string.Empty;
        }
    }
}
