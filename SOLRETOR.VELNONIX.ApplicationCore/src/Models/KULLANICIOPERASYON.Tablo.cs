/*
 * Maps the KULLANICIOPERASYON table as a link row whose composite key is KULLANICIID then
 * OPERASYONID, with no other columns.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{ 
    [Table("KULLANICIOPERASYON")]
    public class KULLANICIOPERASYON
    {
        [Key]
        [Column("KULLANICIID", Order = 1)]
        public int KULLANICIID { get; set; }

        [Key]
        [Column("OPERASYONID", Order = 2)]
        public int OPERASYONID { get; set; }

    }
}
