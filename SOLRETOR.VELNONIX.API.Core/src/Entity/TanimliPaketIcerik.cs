/*
 * Maps TANIMLIPAKETV2ICERIK rows. Each has an int TanimliPaketId from TPID, content and
 * description text, and a double quantity.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    [Table("TANIMLIPAKETV2ICERIK")]
    public class TanimliPaketIcerik
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("TPID")]
        public int TanimliPaketId { get; set; }

        [Column("ICERIK")]
        public string Icerik { get; set; }

        [Column("ACK")]
        public string Aciklama { get; set; }

        [Column("MIKTAR")]
        public double Miktar { get; set; }
    }
}
