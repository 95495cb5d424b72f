/*
 * Maps a TEKLIFDURUM row holding a description, a number and a code, with both strings starting
 * empty.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TEKLIFDURUM")]
    public class TeklifDurum
    {
        [Column("ID")]
        public int Id { get; set; }

        [MaxLength(50)]
        [Column("ACK")]
        public string Aciklama { get; set; }

        /// <summary>
        /// No is separate from Id and non-nullable; both read 0 on a new instance.
        /// </summary>
        [Column("NO")]
        public int No { get; set; }

        [MaxLength(50)]
        [Column("YETKIKODU")]
        public string YetkiKodu { get; set; }

        public TeklifDurum()
        {
            Aciklama = string.Empty;
            YetkiKodu = string.Empty;
        }
    }
}
