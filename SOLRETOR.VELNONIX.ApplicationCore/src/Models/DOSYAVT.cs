/*
 * Maps a DOSYAVT row: a name of up to 50 characters in VT, plus the Aktif and Kullanimda flags.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("DOSYAVT")]
    public class DOSYAVT
    {
        [Column("ID")]
        public int Id { get; set; }

        [Required]
        [MaxLength(50)]
        [Column("VT")]
        public string VeritabaniAdi { get; set; }

        [Column("AKTIF")]
        public bool Aktif { get; set; }

        [Column("KULLANIMDA")]
        public bool Kullanimda { get; set; }

        /// <summary>
        /// Required rejects an empty string by default, so VeritabaniAdi must be filled before
        /// validation passes.
        /// </summary>
        public DOSYAVT()
        {
            VeritabaniAdi = string.Empty;
        }
    }
}
