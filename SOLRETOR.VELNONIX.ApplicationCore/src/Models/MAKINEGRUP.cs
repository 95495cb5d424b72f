/*
 * Maps the MAKINEGRUP table of numbered groups with optional KOD and ACK texts, and EsitMi
 * compares two groups' content.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;


namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// stores the groups for machines.
    /// </summary>
    [Table("MAKINEGRUP")]
    public class MAKINEGRUP
    {
        [Column("ID")]
        public int ID { get; set; }
        [Column("NO")]
        public int NO { get; set; }
        [Column("KOD"), MaxLength(100)]
        public string KOD { get; set; }
        [Column("ACK"), MaxLength(300)]
        public string ACK { get; set; }

        /// <summary>
        /// Compares NO, KOD and ACK but not ID, with case-sensitive string equality, and two null
        /// KOD values count as equal. The model argument must not be null.
        /// </summary>
        public bool EsitMi(MAKINEGRUP model)
        {
            return NO == model.NO && KOD == model.KOD && ACK == model.ACK;
        }
    }
}
