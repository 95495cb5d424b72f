/*
 * Maps RESIMDATA2 rows, each holding a DosyaTuru type, file bytes in Veri, two int references from
 * DATAREF and MREF, and an optional description.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    [Table("RESIMDATA2")]
    public class Resim
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("TIP")]
        public DosyaTuru Tur { get; set; }

        [Column("DATAREF")]
        public int KayitReferansi { get; set; }

        [Column("MREF")]
        public int MalzemeReferansi { get; set; }

        [Column("ACK")]
        public string? Aciklama { get; set; }

        [Column("RDATA")]
        public byte[] Veri { get; set; }
    }
}
