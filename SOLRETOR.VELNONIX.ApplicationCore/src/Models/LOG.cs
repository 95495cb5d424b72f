/*
 * Maps the LOG table: each row holds a TIP number, an HRREF reference with its HRACK text, a TARIH
 * time, a USERID and a short ACK.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("LOG")]
    public class LOG
    {
        [Column("ID")]
        public int ID { get; set; }
        /// <summary>
        /// Every column except ID is nullable, so a row can be saved with any mix of these left
        /// unset.
        /// </summary>
        [Column("TIP")]
        public short? TIP { get; set; }
        [Column("HRREF")]
        public int? HRREF { get; set; }
        [Column("HRACK"), MaxLength(250)]
        public string HRACK { get; set; }
        [Column("TARIH")]
        public DateTime? TARIH { get; set; }
        [Column("USERID")]
        public int? USERID { get; set; }
        [Column("ACK"), MaxLength(50)]
        public string ACK { get; set; }
    }
}
