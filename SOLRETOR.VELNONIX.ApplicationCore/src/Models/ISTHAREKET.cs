/*
 * Maps one row of the ISTHAREKET table: station id, timestamp, status, description, user id and
 * duration. ACK and SURE are Required, so validation rejects null or empty values, and they are
 * capped at 100 and 50 characters. SURE is stored as text, not as a number.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("ISTHAREKET")]
    public class ISTHAREKET
    {
        [Column("ID")]
        public int ID { get; set; }
        [Column("ISTID")]
        public int ISTID { get; set; }
        [Column("TARIH")]
        public DateTime TARIH { get; set; }
        [Column("DURUM")]
        public IstasyonDurum DURUM { get; set; }
        [Required, MaxLength(100)]
        [Column("ACK")]
        public string ACK { get; set; }
        [Column("KULID")]
        public int KULID { get; set; }
        [Required, MaxLength(50)]
        [Column("SURE")]
        public string SURE { get; set; }


    }



}
