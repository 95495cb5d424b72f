using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("ResmiTatil")]
    public class ResmiTatil
    {
        /// <summary>
        /// 23:59 is used as the end of a full day. Seconds are ignored, so any end at or after
        /// 23:59 counts as all day.
        /// </summary>
        private static readonly TimeSpan TumGunBitisi = new TimeSpan(23, 59, 0);

        /// <summary>
        /// Sistemdeki Id.
        /// </summary>
        [Column("Id")]
        public int Id { get; set; }

        /// <summary>
        /// Tatilin Tarihi.
        /// </summary>
        [Column("Tarih")]
        public DateTime Tarih { get; set; }

        /// <summary>
        /// Tatilin Başlangıç Saati.
        /// </summary>
        [Column("BaslangicSaati")]
        public TimeSpan BaslangicSaati { get; set; }

        /// <summary>
        /// Tatilin Bitiş Saati.
        /// </summary>
        [Column("BitisSaati")]
        public TimeSpan BitisSaati { get; set; }

        /// <summary>
        /// Açıklama.
        /// </summary>
        [Required]
        [MaxLength(200)]
        [Column("Aciklama")]
        public string Aciklama { get; set; }

        /// <summary>
        /// Aktif olup olmadığı.
        /// </summary>
        [Column("Aktif")]
        public bool Aktif { get; set; }

        /// <summary>
        /// True only for a start of exactly 00:00 and an end at or after 23:59. For example, 00:00
        /// to 12:00 is not a full day.
        /// </summary>
        [NotMapped]
        public bool TumGunMu => (this.BaslangicSaati == TimeSpan.Zero) && (this.BitisSaati >= TumGunBitisi);

        /// <summary>
        /// <seealso cref="ResmiTatil"/> türünden nesneyi oluşturur.
        /// </summary>
        public ResmiTatil()
        {
            // By default a holiday is active and covers the whole day.
            this.Aciklama = string.Empty;
            this.Aktif = true;
            this.BaslangicSaati = TimeSpan.Zero;
            this.BitisSaati = TumGunBitisi;
        }

        public ResmiTatil(DateTime tarih, string aciklama)
            : this()
        {
            // The time part is dropped so that date comparisons in TatilGunuMu match on the day
            // alone.
            this.Tarih = tarih.Date;
            this.Aciklama = aciklama;
        }

        /// <summary>
        /// Verilen tarihin resmi tatil olup olmadığı Resmi Tatile göre kontrol edilir.
        /// </summary>
        /// <param name="tarih"></param>
        /// <returns></returns>
        public bool TatilGunuMu(DateTime tarih)
        {
            // Inactive holidays never match. Only the date is compared, so a partial-day holiday
            // still makes the whole date count.
            return this.Aktif ? (this.Tarih.Date == tarih.Date) : false;
        }

        /// <summary>
        /// Tatilin açıklama, başlangıç ve bitiş saati
        /// bigileriini metin olarak ortaya çıkarır.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The colon is escaped because TimeSpan custom formats need it. For example,
            // 01.01.2024 00:00-23:59 followed by the description.
            return $@"{this.Tarih:dd.MM.yyyy} {this.BaslangicSaati:hh\:mm}-{this.BitisSaati:hh\:mm} {this.Aciklama}";
        }
    }
}
