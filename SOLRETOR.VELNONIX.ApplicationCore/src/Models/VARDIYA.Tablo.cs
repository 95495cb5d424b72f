/*
 * Maps a VARDIYA row with a DateTime range, a required ACK and an AKTIF flag. It also carries
 * CalismaSaatleri and TatilGunleri lists as public fields with no Column attribute.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("VARDIYA")]
    public class VARDIYA
    {
        [Column("ID")]
        public int ID { get; set; }
        [Column("ACK")]
        [MaxLength(200)]
        [Required]
        public string ACK { get; set; }
        [Column("BASLANGIC")]
        public DateTime BASLANGIC { get; set; }
        [Column("BITIS")]
        public DateTime BITIS { get; set; }
        [Column("AKTIF")]
        public bool AKTIF { get; set; }

        /// <summary>
        /// These two fields have no initializer and stay null until assigned, unlike
        /// OPERASYONRETSEBEP.Secenekler.
        /// </summary>
        public List<CALISMASAATLERI> CalismaSaatleri;
        public List<TATILGUNLERI> TatilGunleri;

        /// <summary>
        /// Gives "(start - end) ACK" with both dates in dd.MM.yyyy form, dropping the time of day.
        /// </summary>
        public override string ToString()
        {
            return "(" + BASLANGIC.ToString("dd.MM.yyyy") + " - " + BITIS.ToString("dd.MM.yyyy") + ") " + ACK;
        }
    }
}
