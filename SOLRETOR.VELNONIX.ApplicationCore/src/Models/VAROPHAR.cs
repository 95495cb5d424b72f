/*
 * Maps one row of the VAROPHAR table: operator and shift numbers, station, kind, operation type,
 * date, time and two descriptions. OPRTNO and VARDIYANO are Required with no length cap. ISLEMSAAT
 * and both descriptions are Required and capped. TUR and ISLEMTIPI are optional and capped at 40.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("VAROPHAR")]
    public  class VAROPHAR
    {
        [Column("ID")]
        public int ID { get; set; }
        [Required]
        [Column("OPRTNO")]
        public string OPRTNO { get; set; }
        [Required]
        [Column("VARDIYANO")]
        public string VARDIYANO { get; set; }
        [Column("ISTNO")]
        public int ISTNO { get; set; }
        [MaxLength(40)]
        [Column("TUR")]
        public string TUR { get; set; }
        [MaxLength(40)]
        [Column("ISLEMTIPI")]
        public string ISLEMTIPI { get; set; }
        /// <summary>
        /// The date and the time are kept in separate columns, with the time stored as text in
        /// ISLEMSAAT.
        /// </summary>
        [Column("ISLEMTARIH")]
        public DateTime ISLEMTARIH { get; set; }
        [Required, MaxLength(30)]
        [Column("ISLEMSAAT")]
        public string ISLEMSAAT { get; set; }
        [Required, MaxLength(400)]
        [Column("ACK")]
        public string ACK { get; set; }
        [Required, MaxLength(400)]
        [Column("ACK2")]
        public string ACK2 { get; set; }
    }
}
