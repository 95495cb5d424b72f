/*
 * Maps the TARIF table: a TarifTur kind, required code, text and content strings, and an AKTIF
 * flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TARIF")]
    public class TARIF
    {
        [Column("ID")]
        public int ID { get; set; }

        [Column("TUR")]
        public TarifTur TUR { get; set; }

        [Column("KOD")]
        [Required]
        [MaxLength(100)]
        public string KOD { get; set; }

        [Column("ACK")]
        [Required]
        [MaxLength(200)]
        public string ACK { get; set; }

        /// <summary>
        /// ICERIK allows up to 8000 characters, the same limit as ReceteRoy.TarifIcerik.
        /// </summary>
        [Column("ICERIK")]
        [Required]
        [MaxLength(8000)]
        public string ICERIK { get; set; }

        [Column("AKTIF")]
        public bool AKTIF { get; set; }

    }
}
