/*
 * Maps a URTTIME row that records an UretimDurumu step for an Uretim. Tarih holds the day and Saat
 * holds the clock time as text, and TamTarih joins the two.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
   [Table("URTTIME")]
    public class UretimHareketi
    {
        [Column("ID")]
        public int Id { get; set; }

        [Column("UREF")]
        public int UretimId { get; set; }

        [Column("TIP")]
        public UretimDurumu Tur { get; set; }

        [Column("TARIH")]
        public DateTime Tarih { get; set; }


        [Column("SAAT")]
        [MaxLength(10)]
        public string Saat { get; set; }


       public Uretim Uretim { get; set; }


        public UretimHareketi()
        {
            Saat = string.Empty;
        }

        /// <summary>
        /// Sadece Tarih ve Saat bilgisini kullanarak DateTime deðeri üretir
        /// </summary>
        /// <returns></returns>
        public DateTime TamTarih()
        {
            // Drops any time part of Tarih and adds Saat parsed strictly as hh:mm:ss; for example,
            // Saat "14:05:30" gives that day at 14:05:30. The default empty Saat, or text in
            // another shape, throws FormatException.
            return Tarih.Date.Add(TimeSpan.ParseExact(Saat, @"hh\:mm\:ss", null));
        }
    }
}
