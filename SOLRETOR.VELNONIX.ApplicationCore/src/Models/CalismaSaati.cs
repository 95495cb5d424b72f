using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    /// <summary>
    /// Vardiya çalışma saatleri - her vardiyanın hangi gün kaçtan kaça anlık
    /// çalışacağını belirtir
    /// </summary>
    [Table("CALISMASAATLERI")]
    public class CalismaSaati
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("VARDIYAID")]
        public int VardiyaId { get; set; }

        /// <summary>
        /// One row per shift and day. Baslangic and Bitis are times of day, and nothing here checks
        /// that they are in order.
        /// </summary>
        [Column("GUN")]
        public Gun Gun { get; set; }

        /// <summary>
        /// Vardiya başlangıç saati
        /// </summary>
        [Column("BASLANGIC")]
        public TimeSpan Baslangic { get; set; }

        /// <summary>
        /// Vardiya bitiş saati
        /// </summary>
        [Column("BITIS")]
        public TimeSpan Bitis { get; set; }

        public CalismaSaati() { }

        /// <summary>
        /// VardiyaId is left at 0 here, so the caller must set it before saving.
        /// </summary>
        public CalismaSaati(Gun gun, TimeSpan baslangic, TimeSpan bitis)
        {
            Gun = gun;
            Baslangic = baslangic;
            Bitis = bitis;
        }
    }
}
