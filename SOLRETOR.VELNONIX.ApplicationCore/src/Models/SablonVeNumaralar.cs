/*
 * Maps a template-and-numbering header to SABLONVENUMARALAR, holding its type and a required
 * description of up to 200 characters. Its parts are SablonVeNumaralarDetay rows gathered in
 * Detaylar, which a property initializer creates before the constructor runs.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("SABLONVENUMARALAR")]
    public class SablonVeNumaralar
    {
        [Column("ID")]
        public int Id { get; set; }
        [Column("TUR")]
        public SablonVeNumaralarTuru Tur { get; set; }
        [Required]
        [MaxLength(200)]
        [Column("ACK")]
        public string Aciklama { get; set; }
        public List<SablonVeNumaralarDetay> Detaylar { get; set; } = new List<SablonVeNumaralarDetay>();

        public SablonVeNumaralar()
        {
            Aciklama = string.Empty;
        }
    }
}
