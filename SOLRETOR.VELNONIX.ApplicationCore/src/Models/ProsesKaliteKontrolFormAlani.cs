/*
 * Maps one row of PROSESKALITEFORMALAN, a field of the ProsesKaliteKontrolFormu linked by
 * ProsesKaliteKontrolFormuId, with its choices held in Secenekler. The constructor supplies empty
 * strings and an empty list, so none of them starts null.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("PROSESKALITEFORMALAN")]
    public class ProsesKaliteKontrolFormAlani
    {
        [Column("ID")]
        public int Id { get; set; }
        [Column("FORMID")]
        public int ProsesKaliteKontrolFormuId { get; set; }
        [Column("SIRA")]
        public short Sira { get; set; }
        [Required]
        [MaxLength(200)]
        [Column("ACK")]
        public string Aciklama { get; set; }
        [Column("TUR")]
        public ProsesKaliteKontrolFormAlanTuru Tur { get; set; }

        /// <summary>
        /// AllowEmptyStrings = true makes validation reject only null, so the empty default passes
        /// here. The plain Required on Aciklama is stricter and does not accept empty text.
        /// </summary>
        [Required(AllowEmptyStrings = true)]
        [Column("VARSAYILANDEGER")]
        public string VarsayilanDeger { get; set; }
        /// <summary>
        /// decimal(18, 5) allows 18 digits with 5 after the point, leaving up to 13 before it; for
        /// example, 12345.12345 fits exactly.
        /// </summary>
        [Column("BASLANGICDEGER", TypeName = "decimal(18, 5)")]
        public decimal? BaslangicDeger { get; set; }
        [Column("BITISDEGER", TypeName = "decimal(18, 5)")]
        public decimal? BitisDeger { get; set; }
        [Column("EKACK")]
        public string EkAciklama { get; set; }

        public ProsesKaliteKontrolFormu ProsesKaliteKontrolFormu { get; set; }
        public List<ProsesKaliteKontrolFormAlanSecenegi> Secenekler { get; set; }

        public ProsesKaliteKontrolFormAlani()
        {
            Aciklama = string.Empty;
            VarsayilanDeger = string.Empty;
            EkAciklama = string.Empty;
            Secenekler = new List<ProsesKaliteKontrolFormAlanSecenegi>();
        }
    }
}
