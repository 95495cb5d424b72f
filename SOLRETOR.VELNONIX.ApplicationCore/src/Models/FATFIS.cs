/*
 * Maps table FATFIS, whose properties carry the same names as their columns. Every numeric and
 * date field except ID is nullable, so a new instance holds null in all of them, while the
 * constructor sets every string to empty. String limits vary by column, from 17 for CKOD to 201
 * for UNVAN, and text longer than a limit fails MaxLength validation. The class has no behaviour
 * and no navigation properties; values such as CARIREF, LFISREF, SFISREF and TEKLIFREF are plain
 * nullable ints.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.VELNONIX.ApplicationCore.Models
{
    [Table("FATFIS")]
    public class FATFIS
    {
        [Column("ID")]
        public int ID { get; set; }
        [Column("TIP")]
        public short? TIP { get; set; }
        [Column("DRM")]
        public short? DRM { get; set; }
        [Column("FIRMNO")]
        public int? FIRMNO { get; set; }
        [Column("POSREF")]
        public int? POSREF { get; set; }
        [MaxLength(20)]
        [Column("POS")]
        public string POS { get; set; }
        [MaxLength(20)]
        [Column("FISNO")]
        public string FISNO { get; set; }
        /// <summary>
        /// TARIH is DateTime?, so an unset row keeps null rather than DateTime's default value.
        /// </summary>
        [Column("TARIH")]
        public DateTime? TARIH { get; set; }
        [MaxLength(20)]
        [Column("BELNO")]
        public string BELNO { get; set; }
        [MaxLength(50)]
        [Column("ISYR")]
        public string ISYR { get; set; }
        [MaxLength(50)]
        [Column("BLM")]
        public string BLM { get; set; }
        [MaxLength(50)]
        [Column("FBR")]
        public string FBR { get; set; }
        [MaxLength(50)]
        [Column("AMBAR")]
        public string AMBAR { get; set; }
        [MaxLength(20)]
        [Column("OZKOD")]
        public string OZKOD { get; set; }
        [MaxLength(20)]
        [Column("YETKOD")]
        public string YETKOD { get; set; }
        [MaxLength(50)]
        [Column("SATEL")]
        public string SATEL { get; set; }
        [Column("SATELREF")]
        public int? SATELREF { get; set; }
        [Column("CARIREF")]
        public int? CARIREF { get; set; }
        /// <summary>
        /// CKOD allows 17 characters, below every other string limit in the class.
        /// </summary>
        [MaxLength(17)]
        [Column("CKOD")]
        public string CKOD { get; set; }
        [MaxLength(201)]
        [Column("UNVAN")]
        public string UNVAN { get; set; }
        [Column("ENTEGSET")]
        public int? ENTEGSET { get; set; }
        [Column("LFISREF")]
        public int? LFISREF { get; set; }
        [Column("SFISREF")]
        public int? SFISREF { get; set; }
        [Column("DH")]
        public short? DH { get; set; }
        [Column("PROFILID")]
        public short? PROFILID { get; set; }
        [Column("ODMPLREF")]
        public int? ODMPLREF { get; set; }
        /// <summary>
        /// CRINDORAN, CRINDTIP and the rate and total columns after them are nullable, so each may
        /// be null independently of the others.
        /// </summary>
        [Column("CRINDORAN")]
        public double? CRINDORAN { get; set; }
        [Column("CRINDTIP")]
        public short? CRINDTIP { get; set; }
        [Column("TRCURR")]
        public double? TRCURR { get; set; }
        [Column("TRRATE")]
        public double? TRRATE { get; set; }
        [Column("TRNET")]
        public double? TRNET { get; set; }
        [Column("REPORTRATE")]
        public double? REPORTRATE { get; set; }
        [Column("REPOTNET")]
        public double? REPOTNET { get; set; }
        [Column("GINDTOP")]
        public double? GINDTOP { get; set; }
        [Column("INDTOP")]
        public double? INDTOP { get; set; }
        [Column("INDLITOP")]
        public double? INDLITOP { get; set; }
        [Column("KDVTOP")]
        public double? KDVTOP { get; set; }
        [Column("GROSTOT")]
        public double? GROSTOT { get; set; }
        [Column("NETTOT")]
        public double? NETTOT { get; set; }
        [Column("DNETTOT")]
        public double? DNETTOT { get; set; }
        /// <summary>
        /// LFISNO is a 50-character string column, separate from the int? LFISREF above.
        /// </summary>
        [MaxLength(50)]
        [Column("LFISNO")]
        public string LFISNO { get; set; }
        [Column("THSTIP")]
        public short? THSTIP { get; set; }
        [Column("TEKLIFREF")]
        public int? TEKLIFREF { get; set; }

        /// <summary>
        /// Sets all 13 string properties to empty so none starts as null; the nullable numeric
        /// fields are left null.
        /// </summary>
        public FATFIS()
		{
			POS = string.Empty;
			FISNO = string.Empty;
			BELNO = string.Empty;
			ISYR = string.Empty;
			BLM = string.Empty;
			FBR = string.Empty;
			AMBAR = string.Empty;
			OZKOD = string.Empty;
			YETKOD = string.Empty;
			SATEL = string.Empty;
			CKOD = string.Empty;
			UNVAN = string.Empty;
			LFISNO = string.Empty;
        }
	}
}
