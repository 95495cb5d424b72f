/*
 * Maps KULLANICIMAMUL rows, each pairing a KULLANICIID with a COLYETID, with AlanYetki exposing
 * the matching COLUMNYETKI row.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("KULLANICIMAMUL")]
    public class KULLANICIMAMUL
    {
        /// <summary>
        /// The two keys, numbered by Order, form one composite key with KULLANICIID first.
        /// </summary>
        [Key]
        [Column("KULLANICIID", Order = 1)]
        public int KULLANICIID { get; set; }

        [Key]
        [Column("COLYETID", Order = 2)]
        public int COLYETID { get; set; }

        public COLUMNYETKI AlanYetki { get; set; }
    }
}
