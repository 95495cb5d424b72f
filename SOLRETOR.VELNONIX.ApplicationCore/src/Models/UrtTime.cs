/*
 * Maps URTTIME rows, which are timed state events of a production, with the date and the time of
 * day stored in separate fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("URTTIME")]
    public class UrtTime
    {
        [Column("ID")]
        public int Id { get; set; }
        [Column("UREF")]
        public int UretimId { get; set; }
        [Column("TIP")]
        public UrtTimeTur Tur { get; set; }
        [Column("TARIH")]
        public DateTime Tarih { get; set; }
        [MaxLength(10)]
        [Column("SAAT")]
        public string Saat { get; set; }


        public Uretim Uretim { get; set; }

        /// <summary>
        /// Adds Saat, parsed strictly as hh:mm:ss, to midnight of Tarih; for example "14:05:30"
        /// gives 14:05:30 on that day. A null Saat or any other format throws.
        /// </summary>
        public DateTime TamTarih() => Tarih.Date.Add(TimeSpan.ParseExact(Saat, "hh\\:mm\\:ss", null));
    }
}
