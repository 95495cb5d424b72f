/*
 * Maps the OZELLKOD table and compares two rows by their content.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("OZELLKOD")]
    public class OZELLKOD
    {
        [Column("ID")]
        public int ID { get; set; }

        [MaxLength(50)]
        [Required]
        [Column("ACK")]
        public string ACK { get; set; }

        [MaxLength(50)]
        [Required]
        [Column("KOD")]
        public string KOD { get; set; }

        /// <summary>
        /// Only ACK and KOD are compared, with ordinal string equality; ID is ignored, and a null
        /// model throws.
        /// </summary>
        public bool EsitMi(OZELLKOD model)
        {
            return (this.ACK == model.ACK && this.KOD == model.KOD);
        }
    }
}
