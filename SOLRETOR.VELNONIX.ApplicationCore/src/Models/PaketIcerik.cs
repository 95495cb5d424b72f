/*
 * Package content record with a required description and a Kullanimda flag.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("PAKETICERIK")]
    public class PaketIcerik
    {
        [Column("ID")]
        public int Id { get; set; }

        [Required]
        [MaxLength(500)]
        [Column("ACK")]
        public string Aciklama { get; set; }

        [Column("Kullanimda")]
        public bool Kullanimda { get; set; }

        /// <summary>
        /// Kullanimda keeps its default of false. Only Aciklama is initialised, so it is never null
        /// on a new instance.
        /// </summary>
        public PaketIcerik()
        {
            Aciklama = string.Empty;
        }
    }
}
