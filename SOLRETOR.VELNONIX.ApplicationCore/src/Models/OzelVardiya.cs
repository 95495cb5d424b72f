/*
 * Entity Framework model for a special shift. It holds an inclusive date range, a daily start and
 * end time that may cross midnight, an active flag, and link rows to stations and operators. The
 * computed properties derive the crossing, the duration and the display text from the two times,
 * and they are not stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    // ══════════════════════════════════════════════════════════════════
    // ÖZEL VARDİYA TANIMI
    // Tablo adı: OzelVardiya
    // ══════════════════════════════════════════════════════════════════
    [Table("OzelVardiya")]
    public class OzelVardiya
    {
        [Column("Id")]
        public int Id { get; set; }

        [Required]
        [MaxLength(200)]
        [Column("Aciklama")]
        public string Aciklama { get; set; }

        [Column("Tur")]
        public OzelVardiyaTuru Tur { get; set; }

        [Column("BaslangicTarihi")]
        public DateTime BaslangicTarihi { get; set; }

        [Column("BitisTarihi")]
        public DateTime BitisTarihi { get; set; }

        [Column("BaslangicSaati")]
        public TimeSpan BaslangicSaati { get; set; }

        [Column("BitisSaati")]
        public TimeSpan BitisSaati { get; set; }

        [Column("Aktif")]
        public bool Aktif { get; set; }

        // ── Navigation ──
        public List<OzelVardiyaIstasyon> Istasyonlar { get; set; }
        public List<OzelVardiyaOperator> Operatorler { get; set; }

        // ── Computed ──
        [NotMapped]
        public bool GunAsimiVarMi
        {
            // Equal times count as crossing midnight, so a window such as 08:00-08:00 is read as a
            // full 24 hours rather than zero.
            get { return this.BitisSaati <= this.BaslangicSaati; }
        }

        [NotMapped]
        public TimeSpan GunlukSure
        {
            get
            {
                // For example, 22:00 to 06:00 crosses midnight and gives 24h - 22h + 6h = 8h.
                // Without a crossing, 08:00 to 16:00 gives 8h directly.
                if (!this.GunAsimiVarMi)
                    return this.BitisSaati - this.BaslangicSaati;
                else
                    return TimeSpan.FromDays(1) - this.BaslangicSaati + this.BitisSaati;
            }
        }

        [NotMapped]
        public string SaatAraligi
        {
            get
            {
                // The colon is escaped because TimeSpan custom formats require it. The next-day
                // suffix appears only when GunAsimiVarMi is true.
                return string.Format("{0:hh\\:mm} - {1:hh\\:mm}{2}",
                    this.BaslangicSaati,
                    this.BitisSaati,
                    this.GunAsimiVarMi ? " (ertesi gün)" : string.Empty);
            }
        }

        public OzelVardiya()
        {
            this.Aciklama = string.Empty;
            this.Aktif = true;
            // New definitions start active, and both collections exist so links can be added
            // before saving without null checks.
            this.Istasyonlar = new List<OzelVardiyaIstasyon>();
            this.Operatorler = new List<OzelVardiyaOperator>();
        }

        /// <summary>
        /// Verilen tarih bu özel vardiya tanımı kapsamında mı?
        /// </summary>
        public bool TarihKapsamindaMi(DateTime tarih)
        {
            // Compares calendar dates only, with both ends inclusive. The daily hours are not
            // consulted, and a range whose start date is after its end date matches no date.
            return tarih.Date >= this.BaslangicTarihi.Date
                && tarih.Date <= this.BitisTarihi.Date;
        }

        public override string ToString()
        {
            return string.Format("{0} ({1:dd.MM.yyyy} - {2:dd.MM.yyyy} {3:hh\\:mm}-{4:hh\\:mm})",
                this.Aciklama,
                this.BaslangicTarihi,
                this.BitisTarihi,
                this.BaslangicSaati,
                this.BitisSaati);
        }
    }
}
