/*
 * Maps a TAKIM row with a code, a description and its equipment links, all initialised to empty so
 * a new instance holds no nulls.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TAKIM")]
    public class Takim
    {
        [Column("ID")]
        public int Id { get; set; }
        [MaxLength(100)]
        [Column("KOD")]
        public string Kod { get; set; }
        [MaxLength(300)]
        [Column("ACK")]
        public string Aciklama { get; set; }

        public List<EkipmanTakim> EkipmanTakimlar { get; set; }

        public Takim()
        {
            Kod = string.Empty;
            Aciklama = string.Empty;
            EkipmanTakimlar = new List<EkipmanTakim>();
        }

        /// <summary>
        /// Compares only Kod and Aciklama with ordinal string equality, ignoring Id and the
        /// equipment links, so two rows with different ids can count as equal; a null model throws.
        /// </summary>
        public bool EsitMi(Takim model)
        {
            return Kod == model.Kod && Aciklama == model.Aciklama;
        }
    }
}
