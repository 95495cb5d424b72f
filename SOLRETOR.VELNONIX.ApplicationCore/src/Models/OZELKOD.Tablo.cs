/*
 * Maps the OZELKOD table and compares two rows by their code and description text only.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("OZELKOD")]
    public class OZELKOD
    {
        [Column("id")]
        public int Id { get; set; }

        [Column("CNT")]
        public short? CNT { get; set; }

        [Column("TIP")]
        public short? Tip { get; set; }

        [MaxLength(50)]
        [Column("KOD")]
        public string Kod { get; set; }

        [MaxLength(50)]
        [Column("ACK")]
        public string Aciklama { get; set; }

        /// <summary>
        /// Ignores Id, CNT and Tip, so rows that differ only there count as equal; two null Kod
        /// values also match, and a null model throws NullReferenceException.
        /// </summary>
        public bool EsitMi(OZELKOD model)
        {
            return this.Aciklama == model.Aciklama &&
            this.Kod == model.Kod;
        }
    }
}
