/*
 * Maps a TEKLIFKONFIGURATORAYAR row, pairing a set id with two enum choices.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TEKLIFKONFIGURATORAYAR")]
    public class TeklifKonfiguratorAyar
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("OZELLIK_SETI_ID")]
        public int OzellikSetiId { get; set; }

        /// <summary>
        /// Both enum properties start at OzelKod1 through their initializers, so a new row uses it
        /// unless assigned otherwise.
        /// </summary>
        [Column("KANAT_OZELKOD_ALAN")]
        public KonfiguratorOzelKodAlan KanatOzelKodAlan { get; set; } = KonfiguratorOzelKodAlan.OzelKod1;

        [Column("SAC_OZELKOD_ALAN")]
        public KonfiguratorOzelKodAlan SacOzelKodAlan { get; set; } = KonfiguratorOzelKodAlan.OzelKod1;
    }
}
