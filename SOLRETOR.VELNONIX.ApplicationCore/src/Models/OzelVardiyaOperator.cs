/*
 * Link row that assigns an operator, identified by OperatorNo, to an OzelVardiya, and can
 * optionally tie that assignment to one station.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    // ══════════════════════════════════════════════════════════════════
    // ÖZEL VARDİYA - OPERATÖR BAĞLANTISI
    // Tablo adı: OzelVardiyaOperator
    // ══════════════════════════════════════════════════════════════════
    [Table("OzelVardiyaOperator")]
    public class OzelVardiyaOperator
    {
        [Column("OzelVardiyaId")]
        public int OzelVardiyaId { get; set; }

        [Column("OperatorNo")]
        public int OperatorNo { get; set; }

        /// <summary>
        /// Nullable, so an operator can belong to the shift with no station attached. When the
        /// value is null, this link names no station.
        /// </summary>
        [Column("IstasyonId")]
        public Int32? IstasyonId { get; set; }

        // ── Navigation ──
        public OzelVardiya OzelVardiya { get; set; }
        public Operator Operator { get; set; }
        public Istasyon Istasyon { get; set; }
    }
}
