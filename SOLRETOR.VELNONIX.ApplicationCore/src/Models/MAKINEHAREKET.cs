/*
 * Maps one row of the MAKINEHAREKET table to a class with no behavior. The Column attributes bind
 * each property to its column, and the validation attributes set the rules that stored values must
 * meet. Route, operation, station and machine IDs are held next to their numbers and text, so
 * those text values are stored on the row itself rather than reached through references.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("MAKINEHAREKET")]
    public class MAKINEHAREKET
    {
        [Column("ID")]
        public int ID { get; set; }

        [Column("URTREF")]
        public int URTREF { get; set; }

        [Column("URTROYREF")]
        public int URTROYREF { get; set; }

        [Column("URTROYMAKINEREF")]
        public int URTROYMAKINEREF { get; set; }

        [Column("ROTAID")]
        public int ROTAID { get; set; }

        [Column("ROTANO")]
        public int ROTANO { get; set; }

        /// <summary>
        /// Required with default settings rejects null, empty and whitespace-only strings, and
        /// MaxLength counts characters, so a 201-character ROTA fails validation.
        /// </summary>
        [Required]
        [MaxLength(200)]
        [Column("ROTA")]
        public string ROTA { get; set; }

        [Column("OPRSID")]
        public int OPRSID { get; set; }

        [Column("OPRSNO")]
        public int OPRSNO { get; set; }

        [Required]
        [MaxLength(200)]
        [Column("OPRS")]
        public string OPRS { get; set; }

        [Column("OPRSSIRA")]
        public int OPRSSIRA { get; set; }

        [Column("ISTID")]
        public int ISTID { get; set; }

        [Column("ISTNO")]
        public int ISTNO { get; set; }

        [Required]
        [MaxLength(200)]
        [Column("IST")]
        public string IST { get; set; }

        [Column("MAKINEID")]
        public int MAKINEID { get; set; }

        [Required]
        [MaxLength(100)]
        [Column("MAKINEKOD")]
        public string MAKINEKOD { get; set; }

        [Required]
        [MaxLength(300)]
        [Column("MAKINEACK")]
        public string MAKINEACK { get; set; }

        [Column("ISLEM")]
        public short ISLEM { get; set; }

        [Column("TARIH")]
        public DateTime TARIH { get; set; }

        /// <summary>
        /// The duration is split over four int columns, and nothing in this class carries overflow
        /// between them, so 90 minutes stays SUREDAKIKA = 90 unless the caller converts it to
        /// SURESAAT = 1 and SUREDAKIKA = 30.
        /// </summary>
        [Column("SUREGUN")]
        public int SUREGUN { get; set; }

        [Column("SURESAAT")]
        public int SURESAAT { get; set; }

        [Column("SUREDAKIKA")]
        public int SUREDAKIKA { get; set; }

        [Column("SURESANIYE")]
        public int SURESANIYE { get; set; }

        [Column("DEVIRHIZI")]
        public double DEVIRHIZI { get; set; }

        [Column("URETIMCARPANI")]
        public double URETIMCARPANI { get; set; }
    }
}
