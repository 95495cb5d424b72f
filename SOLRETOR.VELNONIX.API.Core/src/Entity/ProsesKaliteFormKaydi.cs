/*
 * Maps one filled-in quality form entry: form id, production id, creator, optional editor and a
 * ProsesKaliteKontrolFormGirisiSonuc status.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    [Table("PROSESKALITEFORMKAYDI")]
    public class ProsesKaliteFormKaydi
    {
        [Key]
        [AutoIncrement]
        [Column("ID")]
        public int Id { get; set; }

        [Column("FORMID")]
        public int FormId { get; set; }

        [Column("URETIMID")]
        public int UretimId { get; set; }

        [Column("KAYIT_KULID")]
        public int KaydedenKullaniciId { get; set; }

        [Column("KAYIT_TARIHI")]
        public DateTime KayitTarihi { get; set; }

        /// <summary>
        /// The editor id and date are nullable while the creator pair is required, so an entry can
        /// be stored with no editor set.
        /// </summary>
        [Column("DUZENLEME_KULID")]
        public int? DuzenleyenKullaniciId { get; set; }

        [Column("DUZENLEME_TARIHI")]
        public DateTime? DuzenlenmeTarihi { get; set; }

        [Column("STATUS")]
        public ProsesKaliteKontrolFormGirisiSonuc Status { get; set; }

        /// <summary>
        /// Alanlar and Degerler are not mapped and not initialised, so they remain null until
        /// assigned.
        /// </summary>
        [NotMapped]
        public List<ProsesKaliteFormAlan> Alanlar { get; set; }

        [NotMapped]
        public List<ProsesKaliteFormDeger> Degerler { get; set; }

    }
}
