/*
 * Maps table OPERATORIZIN: each row belongs to an OperatorNo and stores its start and end as
 * separate date and time-of-day columns, plus a required description. Nothing here combines the
 * date and time parts.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("OPERATORIZIN")]
    public class OperatorIzin
    {
        [Column("ID")]
        public int Id { get; set; }

        [Required]
        [Column("OPRTNO")]
        public int OperatorNo { get; set; }

        [Column("IZINTARIHBASLA")]
        public DateTime IzinBaslamaTarih { get; set; }

        [Column("IZINTARIHBITIS")]
        public DateTime IzinBitisTarih { get; set; }

        /// <summary>
        /// TimeSpan keeps the time of day apart from IzinBaslamaTarih, so the full start moment
        /// needs both values.
        /// </summary>
        [Column("IZINSAATBASLA")]
        public TimeSpan IzinBaslamaSaat { get; set; }

        [Column("IZINSAATBITIS")]
        public TimeSpan IzinBitisSaat { get; set; }

        [Required]
        [MaxLength(500)]
        [Column("ACK")]
        public string Aciklama { get; set; }

        public OperatorIzin()
        {
            Aciklama = string.Empty;
        }
    }
}
