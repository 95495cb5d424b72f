/*
 * Maps the ROY table: route, operation and station IDs with their numbers and names, an optional
 * TARIFID, and reference properties to Rota, Operasyon, Istasyon and TARIF. The ID columns and the
 * reference properties sit side by side, and nothing in the class keeps them in step.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("ROY")]
    public class ROY
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("ROTAID")]
        public int RotaId { get; set; }

        [Column("ROTANO")]
        public int RotaNo { get; set; }

        [Column("ROTA")]
        [MaxLength(100)]
        public string RotaAdi { get; set; }

        /// <summary>
        /// OperasyonSirasi is short here but int in ReceteRoy, so copying from ROY to ReceteRoy
        /// widens implicitly, while the reverse needs an explicit cast.
        /// </summary>
        [Column("OPRSSIRA")]
        public short OperasyonSirasi { get; set; }

        [Column("OPRSID")]
        public int OperasyonId { get; set; }

        [Column("OPRSNO")]
        public int OperasyonNo { get; set; }

        [Column("OPRS")]
        [MaxLength(100)]
        public string OperasyonAdi { get; set; }

        [Column("ISTID")]
        public int IstasyonId { get; set; }

        [Column("ISTNO")]
        public int IstasyonNo { get; set; }

        [Column("IST")]
        [MaxLength(100)]
        public string IstasyonAdi { get; set; }

        [Column("TARIFID")]
        public int? TarifId { get; set; }

        #region Referanslar

        /// <summary>
        /// The property named Rota is the reference, while the ROTA column is bound to RotaAdi
        /// through its Column attribute.
        /// </summary>
        public Rota Rota { get; set; }
        public Operasyon Operasyon { get; set; }
        public Istasyon Istasyon { get; set; }
        public TARIF Tarif { get; set; }

        #endregion
    }
}
