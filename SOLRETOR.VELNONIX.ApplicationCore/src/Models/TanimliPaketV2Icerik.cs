/*
 * Maps a TANIMLIPAKETV2ICERIK text line. TPBID points to a header, TPID points to a package, and
 * the Modul, ANAREF, TUR and REF columns repeat the module reference found on both. Icerik allows
 * up to 500 characters and Aciklama up to 250, both marked [Required]. The constructor presets
 * both strings to empty.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TANIMLIPAKETV2ICERIK")]
    public class TanimliPaketV2Icerik
    {
        public TanimliPaketV2Icerik()
        {
            Icerik = string.Empty;
            Aciklama = string.Empty;
        }

        [Column("ID")]
        public int Id { get; set; }
        [Column("MODUL")]
        public TanimliPaketModul Modul { get; set; }
        [Column("ANAREF")]
        public int ModulId { get; set; }
        [Column("TUR")]
        public TanimliPaketV2ReferansTuru TUR { get; set; }
        [Column("REF")]
        public int ModulMamulKayıtId { get; set; }
        [Column("TPBID")]
        public int TanimliPaketBaslikId { get; set; }
        [Column("TPID")]
        public int TanimliPaketId { get; set; }

        [Required, MaxLength(500)]
        [Column("ICERIK")]
        public string Icerik { get; set; }
        [Required, MaxLength(250)]
        [Column("ACK")]
        public string Aciklama { get; set; }
        [Column("MIKTAR")]
        public double Miktar { get; set; }

        public TanimliPaketV2Baslik TanimliPaketBaslik { get; set; }
        public TanimliPaketV2 TanimliPaket { get; set; }
    }
}
