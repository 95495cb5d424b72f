/*
 * Maps table FATDETAY with every value column nullable and no Required fields, so any column may
 * come back null and code doing arithmetic on amounts such as TUTAR, KDVTUTAR or NETTUTAR must
 * handle null rather than assume zero. Property names match their columns except TeklifMamulId and
 * TeklifSarfId.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("FATDETAY")]
    public class FATDETAY
    {
        [Column("ID")]
        public int ID { get; set; }
        [Column("TIP")]
        public short? TIP { get; set; }
        [Column("FATFISREF")]
        public int? FATFISREF { get; set; }
        [Column("TEKLIFMAMULID")]
        public int? TeklifMamulId { get; set; }
        /// <summary>
        /// The property TeklifSarfId reads and writes the column TEKLIFDETAYID, so raw SQL must use
        /// the column name.
        /// </summary>
        [Column("TEKLIFDETAYID")]
        public int? TeklifSarfId { get; set; }
        /// <summary>
        /// MREF, and likewise BREF, BSETREF, FATFISREF and LFISREF, are plain nullable ints; this
        /// class declares no navigation properties.
        /// </summary>
        [Column("MREF")]
        public int? MREF { get; set; }
        [MaxLength(50)]
        [Column("MKOD")]
        public string MKOD { get; set; }
        [MaxLength(80)]
        [Column("MACK")]
        public string MACK { get; set; }
        [Column("MIKTAR")]
        public double? MIKTAR { get; set; }
        [MaxLength(20)]
        [Column("BIRIM")]
        public string BIRIM { get; set; }
        [Column("BREF")]
        public int? BREF { get; set; }
        [Column("BSETREF")]
        public int? BSETREF { get; set; }
        [Column("FACT1")]
        public double? FACT1 { get; set; }
        [Column("FACT2")]
        public double? FACT2 { get; set; }
        [MaxLength(50)]
        [Column("AMBAR")]
        public string AMBAR { get; set; }
        [Column("BRFIYAT")]
        public double? BRFIYAT { get; set; }
        [Column("DBRFIYAT")]
        public double? DBRFIYAT { get; set; }
        [Column("DNO")]
        public double? DNO { get; set; }
        [Column("DKUR")]
        public double? DKUR { get; set; }
        [Column("KDV")]
        public double? KDV { get; set; }
        [Column("KDVDHL")]
        public short? KDVDHL { get; set; }
        [Column("TUTAR")]
        public double? TUTAR { get; set; }
        [Column("DTUTAR")]
        public double? DTUTAR { get; set; }
        [Column("KDVTUTAR")]
        public double? KDVTUTAR { get; set; }
        [Column("MATRAH")]
        public double? MATRAH { get; set; }
        [Column("NETTUTAR")]
        public double? NETTUTAR { get; set; }
        [Column("TOPIND")]
        public double? TOPIND { get; set; }
        [Column("IZLEME")]
        public short? IZLEME { get; set; }
        [Column("LFISREF")]
        public int? LFISREF { get; set; }

        /// <summary>
        /// Only the four string columns get defaults; the nullable numbers stay null until set.
        /// </summary>
        public FATDETAY()
		{
			MKOD = string.Empty;
			MACK = string.Empty;
			BIRIM = string.Empty;
			AMBAR = string.Empty;
        }
	}
}
