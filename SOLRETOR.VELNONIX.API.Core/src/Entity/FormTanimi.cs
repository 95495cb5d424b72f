using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.API.Core.Entity
{
    /// <summary>
    /// Control form definition. TurId points to its FormTuru, which the reader attaches.
    /// </summary>
    [Table("FORMTANIMI")]
    public class FormTanimi
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("TURREF")]
        public int TurId { get; set; }

        [Column("ACK")]
        public string? Aciklama { get; set; }

        [Column("MODUL")]
        public FormTanimModul Modul { get; set; }

        [Column("AKTIF")]
        public bool Aktif { get; set; }

        [NotMapped]
        public FormTuru? FormTuru { get; set; }
    }
}
