/*
 * Maps a row of table ERPAyariLogo to two strings, with the string Ad as the primary key and Deger
 * as the value stored under it.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("ERPAyariLogo")]
    public class ERPAyariLogo
    {
        [Key]
        [MaxLength(100)]
        public string Ad { get; set; }
        public string Deger { get; set; }

        /// <summary>
        /// Both strings start empty, so neither is null on a new instance.
        /// </summary>
        public ERPAyariLogo()
        {
            Ad = string.Empty;
            Deger = string.Empty;
        }
    }
}
