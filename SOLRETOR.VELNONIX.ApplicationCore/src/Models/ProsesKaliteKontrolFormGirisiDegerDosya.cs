/*
 * Maps the PROSESKALITEFORMFOTOGRAF table, where each row holds a named byte payload tied through
 * DEGERREF to one ProsesKaliteKontrolFormGirisiDeger.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("PROSESKALITEFORMFOTOGRAF")]
    public class ProsesKaliteKontrolFormGirisiDegerDosya
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("DEGERREF")]
        public int ProsesKaliteKontrolFormGirisiDegerId { get; set; }

        [Column("ISIM")]
        [MaxLength(250)]
        [Required]
        public string Ad { get; set; }

        /// <summary>
        /// No length attribute is set, so validation does not bound the size of this byte array.
        /// </summary>
        [Column("DATA")]
        public byte[] Data { get; set; }

        #region Referanslar

        public ProsesKaliteKontrolFormGirisiDeger ProsesKaliteKontrolFormGirisiDeger { get; set; }

        #endregion
    }
}
