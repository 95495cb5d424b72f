/*
 * Maps a TANIMLIPAKETV2OLCU entry, linked like TanimliPaketV2Icerik through TPBID, TPID and the
 * repeated module reference columns. OlcuId and the OlcuTuru enum sit beside the value. That value
 * is stored as text in Deger whatever its kind, capped at 100 characters and preset to empty.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TANIMLIPAKETV2OLCU")]
    public class TanimliPaketV2Olcu
    {
        public TanimliPaketV2Olcu()
        {
            Deger = string.Empty;
        }

        [Column("ID")]
        public int Id { get; set; }
        [Column("MODUL")]
        public TanimliPaketModul Modul { get; set; }
        [Column("ANAREF")]
        public int ModulId { get; set; }
        [Column("TUR")]
        public TanimliPaketV2ReferansTuru Tur { get; set; }
        [Column("REF")]
        public int ModulMamulKayitId { get; set; }
        [Column("TPBID")]
        public int TanimliPaketBaslikId { get; set; }
        [Column("TPID")]
        public int TanimliPaketId { get; set; }

        [Column("OLCUID")]
        public int OlcuId { get; set; }
        [Column("OLCUTURU")]
        public OlcuTuru OlcuTuru { get; set; }
        [Required, MaxLength(100)]
        [Column("DEGER")]
        public string Deger { get; set; }

        public TanimliPaketV2Baslik TanimliPaketBaslik { get; set; }
        public TanimliPaketV2 TanimliPaket { get; set; }
    }
}
