/*
 * One field of a barcode template as AkilliBarkodOkuyucu reads it. Tur selects whether the value
 * is found between Once and Sonra or by BaslangicIndeksi and Uzunluk, and VeriTuru selects the
 * check applied to the extracted text.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models
{
    public class BarkodSablonAlani
    {
        public int Id { get; set; }
        public int BarkodSablonuId { get; set; }
        public BarkodSablonAlanTuru Tur { get; set; }
        public BarkodSablonAlaniVeriTuru VeriTuru { get; set; }

        [Required(AllowEmptyStrings = true), MaxLength(10)]
        public string Once { get; set; }

        [Required(AllowEmptyStrings = true), MaxLength(10)]
        public string Sonra { get; set; }

        /// <summary>
        /// One-based start position; the reader subtracts one before calling Substring.
        /// </summary>
        public int BaslangicIndeksi { get; set; }
        public int Uzunluk { get; set; }

        [Required(AllowEmptyStrings = true), MaxLength(50)]
        public string Format { get; set; }

        // Relationships
        public BarkodSablonu? BarkodSablonu { get; set; }

        public BarkodSablonAlani()
        {
            Once = string.Empty;
            Sonra = string.Empty;
            Format = string.Empty;
            BarkodSablonu = null;
        }
    }
}
