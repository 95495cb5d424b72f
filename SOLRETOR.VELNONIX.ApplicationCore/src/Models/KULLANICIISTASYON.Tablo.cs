/*
 * Maps a KULLANICIISTASYON row, which links a KULLANICIID to an ISTASYONID and has no other
 * columns.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("KULLANICIISTASYON")]
    public class KULLANICIISTASYON
    {

        /// <summary>
        /// The two [Key] columns together form the key, so each pair can appear only once.
        /// </summary>
        [Key]
        [Column("KULLANICIID", Order = 1)]
        public int KULLANICIID { get; set; }

        [Key]
        [Column("ISTASYONID", Order = 2)]
        public int ISTASYONID { get; set; }

        

        
    }
}
