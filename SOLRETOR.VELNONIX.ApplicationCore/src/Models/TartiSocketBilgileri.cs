/*
 * Maps a TARTISOCKETBILGI row holding a description, an address and a port, all required texts of
 * up to 50 characters, plus a short type code. The port is stored as text, not as a number.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TARTISOCKETBILGI")]
    public class TartiSocketBilgileri
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("ACK")]
        [MaxLength(50)]
        [Required]
        public string Aciklama { get; set; }

        /// <summary>
        /// The property name differs from its column IPADERS, and only the Column attribute binds
        /// the two.
        /// </summary>
        [Column("IPADERS")]
        [MaxLength(50)]
        [Required]
        public string IpAdresi { get; set; }

        [Column("IPPORT")]
        [MaxLength(50)]
        [Required]
        public string IpPort { get; set; }

        [Column("TIP")]
        public short Tip { get; set; }

        /// <summary>
        /// Compares all columns except Id, and a null model throws.
        /// </summary>
        public bool EsitMi(TartiSocketBilgileri model)
        {
            return (Aciklama == model.Aciklama && IpAdresi == model.IpAdresi && IpPort == model.IpPort && Tip == model.Tip);
        }

        /// <summary>
        /// Puts the address before the description, joined by " - ".
        /// </summary>
        public override string ToString()
        {
            return IpAdresi + " - " + Aciklama;
        }
    }
}
