/*
 * Maps a barcode template row with its name, barcode kind, active flag and two numbers. The
 * starting number and the last number produced are stored as strings of at most 20 characters
 * rather than as integers.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("BarkodSablonu")]
    public class BarkodSablonu
    {
        [Column("Id")]
        public int Id { get; set; }

        [Column("Ad")]
        [Required]
        [MaxLength(100)]
        public string Ad { get; set; }

        /// <summary>
        /// Sıradaki numaranın başlangıç değeri
        /// </summary>
        [Column("BaslangicNo")]
        [MaxLength(20)]
        public string BaslangicNo { get; set; }

        [Column("BarkodTuru")]
        public BarkodTuru BarkodTuru { get; set; }

        /// <summary>
        /// En son üretilen barkod numarası
        /// </summary>
        [Column("SonUretilenNo")]
        [MaxLength(20)]
        public string SonUretilenNo { get; set; }

        [Column("Aktif")]
        public bool Aktif { get; set; } = true;

        /// <summary>
        /// The text fields start empty, so a new template has no null strings before its values are
        /// set.
        /// </summary>
        public BarkodSablonu()
        {
            Ad = string.Empty;
            BaslangicNo = string.Empty;
            SonUretilenNo = string.Empty;
        }
    }
}
