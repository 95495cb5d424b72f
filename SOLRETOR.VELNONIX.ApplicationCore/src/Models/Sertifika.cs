/*
 * Maps a certificate with a required code of up to 64 characters, a description and an active
 * flag. The Operasyonlar list is held in memory and, per its own comment, filled only when
 * browsing.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("Sertifika")]
    public class Sertifika
    {
        /// <summary>
        /// primary key
        /// </summary>
        [Column("Id")]
        public int Id { get; set; }
        /// <summary>
        /// sertifika kodu
        /// </summary>
        [Required]
        [MaxLength(64)]
        [Column("Kod")]
        public string Kod { get; set; }
        /// <summary>
        /// sertifika aciklamasi
        /// </summary>
        [MaxLength(200)]
        [Column("Aciklama")]
        public string Aciklama { get; set; }
        /// <summary>
        /// kayit aktif mi
        /// </summary>
        [Column("Aktif")]
        public bool Aktif { get; set; }

        /// <summary>
        /// not mapped, sadece browse islemlerinde
        /// </summary>
        public List<SertifikaOperasyon> Operasyonlar { get; set; }

        public Sertifika()
        {
            Kod = string.Empty;
            Aciklama = string.Empty;
            // New certificates start active, so an inactive one must have Aktif set to false
            // before it is saved.
            Aktif = true;
            Operasyonlar = new List<SertifikaOperasyon>();
        }

        /// <summary>
        /// Joins code and description with " - "; for example, Kod "A1" with an empty Aciklama
        /// gives "A1 - ", since the constructor never leaves either null.
        /// </summary>
        public override string ToString()
        {
            return Kod + " - " + Aciklama;
        }
    }
}
