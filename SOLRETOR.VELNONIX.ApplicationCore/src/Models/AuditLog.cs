/*
 * Maps one row of the LOG table: the module, the operation kind kept as text, the record it
 * concerns, the user and time, and optional revision, source, reason and plan fields. The
 * operation kind is reachable both as the stored string and as a parsed enum view that has no
 * column of its own.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("LOG")]
    public class AuditLog
    {
        [Column("ID")] public int Id { get; set; }

        [Column("TIP")] public LogKayitModulTur Modul { get; set; }

        [NotMapped]
        public VELNONIXIslemTuru? Tur
        {
            // Parses the stored text back into the enum each time it is read; text that does not
            // parse gives null instead of throwing.
            get => Enum.TryParse(TurAciklama, out VELNONIXIslemTuru res) ? res : null;
            // A null value stores null in the column, and any other value stores the enum's
            // ToString text.
            set => TurAciklama = value.HasValue ? value.ToString() : null;
        }

        [MaxLength(50)]
        [Column("ACK")]
        public string TurAciklama { get; set; }

        [Column("HRREF")] public int KayitId { get; set; }

        [MaxLength(250)]
        [Column("HRACK")]
        public string Aciklama { get; set; }

        [Column("TARIH")] public DateTime Tarih { get; set; }

        [Column("USERID")] public int KullaniciId { get; set; }

        [Column("IslemId")] public Guid? IslemId { get; set; }
        [Column("KayitTuru")] public RevizyonKayitTuru? KayitTuru { get; set; }
        [MaxLength(50)]
        [Column("KayitNo")] public string? KayitNo { get; set; }
        [Column("UstKayitId")] public int? UstKayitId { get; set; }
        [Column("IslemKaynagi")] public IslemKaynagi IslemKaynagi { get; set; }
        [MaxLength(500)]
        [Column("Gerekce")] public string? Gerekce { get; set; }
        [Column("TarihUtc")] public DateTime? TarihUtc { get; set; }
        [Column("PlanRef")] public int? PlanId { get; set; }
        
        public Kullanici? Kullanici { get; set; }
        public List<RevizyonDetayi> RevizyonDetaylari { get; set; }

        /// <summary>
        /// Every string and the detail list start non-null, so a new entry can be filled and saved
        /// without null checks.
        /// </summary>
        public AuditLog()
        {
            TurAciklama = string.Empty;
            Aciklama = string.Empty;
            KayitNo = string.Empty;
            Gerekce = string.Empty;
            RevizyonDetaylari = new List<RevizyonDetayi>();
        }
    }
}
