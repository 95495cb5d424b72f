/*
 * Maps an OLCU row with its required ACK and BIRIM texts, an OlcuTuru kind and an AKTIF flag. Its
 * option rows are held in the Secenekler list.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("OLCU")]
    public class OLCU
    {
        [Column("ID")]
        public int ID { get; set; }

        /// <summary>
        /// The Display names give the labels shown for these columns in views and validation
        /// messages.
        /// </summary>
        [Required]
        [MaxLength(100)]
        [Column("ACK")]
        [Display(Name ="Açıklama")]
        public string ACK { get; set; }

        [Column("TUR")]
        [Display(Name = "Tür")]
        public OlcuTuru TUR { get; set; }

        [Required]
        [MaxLength(100)]
        [Column("BIRIM")]
        [Display(Name = "Birim")]
        public string BIRIM { get; set; }

        [Column("AKTIF")]
        public bool AKTIF { get; set; }

        #region Alt Tablolar (Bire-Çok)

        /// <summary>
        /// Secenekler is a public field, not a property, and starts as an empty list, so a new
        /// instance can be added to without a null check.
        /// </summary>
        public List<OLCUSECENEK> Secenekler = new List<OLCUSECENEK>();
        #endregion
    }
}
