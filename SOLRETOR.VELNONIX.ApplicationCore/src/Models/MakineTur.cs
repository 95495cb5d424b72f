/*
 * Maps the MAKINETUR table, with a content comparison, and the MAKINETURLER link table that pairs
 * a MAKINEID with a MAKINETURID.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    #region Db Model

    [Table("MAKINETUR")]
    public class MAKINETUR
    {
        #region DB Fields

        [Column("ID")]
        public int ID { get; set; }

        [Column("NO")]
        public int NO { get; set; }

        [MaxLength(100)]
        [Column("KOD")]
        public string KOD { get; set; }

        [MaxLength(300)]
        [Column("ACK")]
        public string ACK { get; set; }

        #endregion DB Fields

        /// <summary>
        /// Compares NO, KOD and ACK but not ID, so two rows with different IDs and the same values
        /// count as equal; a null model throws NullReferenceException.
        /// </summary>
        public bool EsitMi(MAKINETUR model)
        {
            return (this.NO == model.NO && this.KOD == model.KOD && this.ACK == model.ACK);
        }
    }

    [Table("MAKINETURLER")]
    public class MAKINETURLER
    {
        public MAKINE Makine;
        public MAKINETUR MakineTur;

        /// <summary>
        /// The two Key columns form a composite key, so each MAKINEID and MAKINETURID pair can
        /// appear only once.
        /// </summary>
        [Key]
        [Column("MAKINEID", Order = 1)]
        public int MAKINEID { get; set; }

        [Key]
        [Column("MAKINETURID", Order = 2)]
        public int MAKINETURID { get; set; }
    }

    #endregion Db Model
}
