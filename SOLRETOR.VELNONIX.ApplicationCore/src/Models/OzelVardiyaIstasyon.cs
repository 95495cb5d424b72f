/*
 * Link row that joins one OzelVardiya to one Istasyon by their ids, giving shifts a many-to-many
 * relation to stations. The two navigation properties point at the rows those ids name.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    // ══════════════════════════════════════════════════════════════════
    // ÖZEL VARDİYA - İSTASYON BAĞLANTISI
    // Tablo adı: OzelVardiyaIstasyon
    // ══════════════════════════════════════════════════════════════════
    [Table("OzelVardiyaIstasyon")]
    public class OzelVardiyaIstasyon
    {
        [Column("OzelVardiyaId")]
        public int OzelVardiyaId { get; set; }

        [Column("IstasyonId")]
        public int IstasyonId { get; set; }

        // ── Navigation ──
        public OzelVardiya OzelVardiya { get; set; }
        public Istasyon Istasyon { get; set; }
    }
}
