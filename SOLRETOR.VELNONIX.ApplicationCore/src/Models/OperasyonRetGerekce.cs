/*
 * Entity for table OPERASYONRETSEBEP holding a Tur, description, value text, required and active
 * flags, an operations text and child options in Secenekler. The constructor sets every string to
 * empty and creates the list, so new instances hold no nulls, and ToString gives Aciklama.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("OPERASYONRETSEBEP")]
    public class OperasyonRetGerekce
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("TUR")]
        public OperasyonRetGerekceTuru Tur { get; set; }

        /// <summary>
        /// Unlike Deger and Operasyonlar, this Required lacks AllowEmptyStrings, so the
        /// constructor's empty default fails validation until text is assigned.
        /// </summary>
        [Required]
        [MaxLength(200)]
        [Column("ACK")]
        public string Aciklama { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(500)]
        [Column("VTEXT")]
        public string Deger { get; set; }

        [Column("ZORUNLU")]
        public bool Zorunlu { get; set; }

        [Column("AKTIF")]
        public bool Aktif { get; set; }

        [Required(AllowEmptyStrings = true)]
        [MaxLength(500)]
        [Column("OPERASYONLAR")]
        public string Operasyonlar { get; set; }

        public List<OperasyonRetGerekceSecenek> Secenekler { get; set; }

        public OperasyonRetGerekce()
        {
            Aciklama = string.Empty;
            Deger = string.Empty;
            Operasyonlar = string.Empty;
            Secenekler = new List<OperasyonRetGerekceSecenek>();
        }

        public override string ToString() => Aciklama;
    }
}
