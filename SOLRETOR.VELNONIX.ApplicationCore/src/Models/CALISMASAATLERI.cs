/*
 * Maps a CALISMASAATLERI row that pairs a Gun value with a start and end TimeSpan under a
 * VARDIYAID column.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("CALISMASAATLERI")]
    public class CALISMASAATLERI
    {
        [Column("ID")]
        public int ID { get; set; }
        [Column("GUN")]
        public Gun GUN { get; set; }
        [Column("BASLANGIC")]
        public TimeSpan BASLANGIC { get; set; }
        [Column("BITIS")]
        public TimeSpan BITIS { get; set; }
        [Column("VARDIYAID")]
        public int VARDIYAID { get; set; }
        public CALISMASAATLERI() { }
        /// <summary>
        /// Leaves ID and VARDIYAID at 0, so the caller sets VARDIYAID afterwards. Nothing checks
        /// that BITIS comes after BASLANGIC.
        /// </summary>
        public CALISMASAATLERI(Gun gun, TimeSpan baslangic, TimeSpan bitis)
        {
            GUN = gun;
            BASLANGIC = baslangic;
            BITIS = bitis;
        }       
    }
}
