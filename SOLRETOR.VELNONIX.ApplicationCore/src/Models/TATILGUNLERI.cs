/*
 * Maps a TATILGUNLERI row holding a DateTime range, a required ACK and a VARDIYAID. TatilGunuMu
 * reports whether a date falls on any calendar day of that range.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("TATILGUNLERI")]
    public class TATILGUNLERI
    {
        [Column("ID")]
        public int ID { get; set; }
        [Column("ACK")]
        [MaxLength(510)]
        [Required]
        public string ACK { get; set; }
        [Column("BASLANGIC")]
        public DateTime BASLANGIC { get; set; }
        [Column("BITIS")]
        public DateTime BITIS { get; set; }
        [Column("VARDIYAID")]
        public int VARDIYAID { get; set; }

        /// <summary>
        /// Steps one day at a time from BASLANGIC.Date to BITIS.Date and compares dates only. Both
        /// ends count and time of day is ignored, so for a range from day 3 to day 5, 23:59 on day
        /// 5 returns true. If BITIS is before BASLANGIC the loop never runs and the result is
        /// false.
        /// </summary>
        public bool TatilGunuMu(DateTime d)
        {
            for(DateTime gun = BASLANGIC.Date; gun <= BITIS.Date; gun = gun.AddDays(1))
            {
                if(gun.Date == d.Date)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
