/*
 * Maps a row pairing a MamulId/MamulVaryantId with a SarfId/SarfVaryantId under one ReceteId, each
 * side carrying its own quantity; property names equal column names, so the Column attributes only
 * restate them.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("VaryantliMalzemeTanim")]
    public class VaryantliMalzemeTanim
    {
        [Column("Id")]
        public int Id { get; set; }

        [Column("ReceteId")]
        public int ReceteId { get; set; }

        [Column("MamulId")]
        public int MamulId { get; set; }

        [Column("MamulVaryantId")]
        public int MamulVaryantId { get; set; }

        [Column("MamulMiktar")]
        public double MamulMiktar { get; set; }

        [Column("SarfId")]
        public int SarfId { get; set; }

        [Column("SarfVaryantId")]
        public int SarfVaryantId { get; set; }

        [Column("SarfMiktar")]
        public double SarfMiktar { get; set; }
    }
}
