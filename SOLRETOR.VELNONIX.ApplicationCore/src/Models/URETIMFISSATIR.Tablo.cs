/*
 * Maps one row of the URETIMFISSATIR table: a line that belongs to a production slip through FISID
 * and the FIS navigation. Each line carries its kind, several references, code and description
 * texts, a quantity, and costs in both local and foreign currency. The Column attributes name the
 * database fields, and MaxLength and Required set limits on the strings.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("URETIMFISSATIR")]
    public class URETIMFISSATIR
    {
        [Column("ID")]
        public int ID { get; set; }
        [Column("FISID")]
        public int FISID { get; set; }
        /// <summary>
        /// Stored as the numeric value of the UretimFisTur enum, not as text.
        /// </summary>
        [Column("TUR")]
        public UretimFisTur TUR { get; set; }
        [Column("UREF")]
        public int UREF { get; set; }
        [Column("TREF")]
        public int TREF { get; set; }
        [Column("REF")]
        public int REF { get; set; }
        /// <summary>
        /// Each Required string here must be set to at least an empty string before saving, never
        /// left null.
        /// </summary>
        [MaxLength(50)]
        [Required]
        [Column("KOD")]
        public string KOD { get; set; }
        [MaxLength(200)]
        [Required]
        [Column("ACK")]
        public string ACK { get; set; }
        [MaxLength(400)]
        [Required]
        [Column("ACK2")]
        public string ACK2 { get; set; }
        [MaxLength(400)]
        [Required]
        [Column("ACK3")]
        public string ACK3 { get; set; }
        [Column("MIKTAR")]
        public double MIKTAR { get; set; }
        [Column("BIRIMMALIYET")]
        public double BIRIMMALIYET { get; set; }
        [Column("TOPLAMMALIYET")]
        public double TOPLAMMALIYET { get; set; }
        [Column("DOVIZTURU")]
        public DovizTuru DovizTuru { get; set; }
        /// <summary>
        /// The foreign-currency figures are kept beside the local ones in their own fields; nothing
        /// in this class computes one from the other.
        /// </summary>
        [Column("DOVIZKURU")]
        public double DovizKuru { get; set; }
        [Column("BIRIMMALIYET_DOVIZ")]
        public double BirimMaliyetDoviz { get; set; }
        [Column("TOPLAMMALIYET_DOVIZ")]
        public double ToplamMaliyetDoviz { get; set; }
        [Column("LFREF")]
        public int LFREF { get; set; }
        [Column("LFTREF")]
        public int LFTREF { get; set; }
        [MaxLength(50)]
        [Required]
        [Column("LFNO")]
        public string LFNO { get; set; }


        /// <summary>
        /// Navigation to the parent slip; it has no Column attribute because it represents a
        /// relationship rather than a field.
        /// </summary>
        public URETIMFIS FIS { get; set; }
    }
}
