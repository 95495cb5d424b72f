/*
 * Maps a TEKLIFKONFIGURATORAYAR row. It pairs two KonfiguratorOzelKodAlan enum choices, one for
 * KANAT_OZELKOD_ALAN and one for SAC_OZELKOD_ALAN, with an OZELLIK_SETI_ID number.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TEKLIFKONFIGURATORAYAR")]
    public class TEKLIFKONFIGURATORAYAR
    {
        [Column("ID")]
        public int ID { get; set; }

        [Column("KANAT_OZELKOD_ALAN")]
        public KonfiguratorOzelKodAlan KANAT_OZELKOD_ALAN { get; set; }

        [Column("SAC_OZELKOD_ALAN")]
        public KonfiguratorOzelKodAlan SAC_OZELKOD_ALAN { get; set; }

        [Column("OZELLIK_SETI_ID")]
        public int OZELLIK_SETI_ID { get; set; }
    }
}
