/*
 * Maps a machine type with code, description, active flag and optional default capacity method.
 * Linked machines come through MakineMakineTuru rows. The constructor marks new types active and
 * creates an empty link list.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("MAKINETUR")]
    public class MakineTuru
    {
        [Column("ID")]
        public int Id { get; set; }

        [MaxLength(100)]
        [Column("KOD")]
        public string Kod { get; set; }

        [MaxLength(300)]
        [Column("ACK")]
        public string Aciklama { get; set; }

        [Column("AKTIF")]
        public bool Aktif { get; set; }

        /// <summary>
        /// Nullable, so a type may have no default method. MakineKapasiteProfili, by contrast,
        /// always starts at Hiz.
        /// </summary>
        [Column("VARSAYILANHESAPLAMAYONTEMI")]
        public KapasiteHesaplamaYontemi? VarsayilanHesaplamaYontemi { get; set; }

        public List<MakineMakineTuru> MakineMakineTurleri { get; set; }

        public MakineTuru()
        {
            Kod = string.Empty;
            Aciklama = string.Empty;
            Aktif = true;
            MakineMakineTurleri = new List<MakineMakineTuru>();
        }
    }
}
