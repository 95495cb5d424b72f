/*
 * Maps the TAKIM table and compares two rows by their content.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    #region Db Model

    [Table("TAKIM")]
    public class TAKIM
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
        /// Compares NO, KOD and ACK but not ID; KOD and ACK are not Required and may be null, and
        /// two nulls compare equal, so rows that differ only in ID match.
        /// </summary>
        public bool EsitMi(TAKIM model)
        {
            return (this.NO == model.NO && this.KOD == model.KOD && this.ACK == model.ACK);
        }
    }

    #endregion Db Model
}
