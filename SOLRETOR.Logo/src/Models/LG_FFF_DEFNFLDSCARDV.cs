/*
 * Maps a wide table row of fifty numbered text slots and fifty numbered numeric slots, alongside
 * MODULENR, LEVEL_, PARENTREF and OWNERREF. Each slot is its own property whose name must match
 * its column, so code that picks a slot by number has to build the property name or switch over
 * the slots. There is no JSON naming and no Required rule, so JSON uses the C# names and any slot
 * may be null or zero.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.Logo.Models
{
    /// <summary>
    /// Unlike LG_FFF_CLCARD and LG_FFF_DECARDS, this class does not derive from ManipulatableModel.
    /// </summary>
    public class LG_FFF_DEFNFLDSCARDV
    {
        /// <summary>
        /// LOGICALREF is the only key, and nothing here makes MODULENR, PARENTREF or OWNERREF
        /// unique, so several rows can share the same values.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// These are non-nullable value types, so a new object holds 0 in each one until it is set,
        /// and that 0 is what gets written if it is left unchanged.
        /// </summary>
        public short MODULENR { get; set; }
        public short LEVEL_ { get; set; }
        /// <summary>
        /// PARENTREF and OWNERREF are plain integers with no navigation property beside them, so
        /// following either one takes a separate query.
        /// </summary>
        public int PARENTREF { get; set; }
        public int OWNERREF { get; set; }
        /// <summary>
        /// Every text slot is capped at 51 characters. MaxLength does not shorten a longer value;
        /// it fails validation instead.
        /// </summary>
        [MaxLength(51)]
        public string TEXTFLDS1 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS2 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS3 { get; set; }

        /// <summary>
        /// The slots continue in the same shape up to TEXTFLDS50. Adding a slot needs both a new
        /// property and a matching column, because the mapping pairs them by name.
        /// </summary>
        [MaxLength(51)]
        public string TEXTFLDS4 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS5 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS6 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS7 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS8 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS9 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS10 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS11 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS12 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS13 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS14 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS15 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS16 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS17 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS18 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS19 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS20 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS21 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS22 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS23 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS24 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS25 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS26 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS27 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS28 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS29 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS30 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS31 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS32 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS33 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS34 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS35 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS36 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS37 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS38 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS39 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS40 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS41 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS42 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS43 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS44 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS45 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS46 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS47 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS48 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS49 { get; set; }
        [MaxLength(51)]
        public string TEXTFLDS50 { get; set; }
        /// <summary>
        /// Numeric slots are non-nullable doubles, so an unset slot and a stored zero both read as
        /// 0. Values are binary floating point, so a decimal amount such as 0.1 is not held
        /// exactly.
        /// </summary>
        public double NUMFLDS1 { get; set; }
        public double NUMFLDS2 { get; set; }
        public double NUMFLDS3 { get; set; }
        public double NUMFLDS4 { get; set; }
        public double NUMFLDS5 { get; set; }
        public double NUMFLDS6 { get; set; }
        public double NUMFLDS7 { get; set; }
        public double NUMFLDS8 { get; set; }
        public double NUMFLDS9 { get; set; }
        public double NUMFLDS10 { get; set; }
        public double NUMFLDS11 { get; set; }
        public double NUMFLDS12 { get; set; }
        public double NUMFLDS13 { get; set; }
        public double NUMFLDS14 { get; set; }
        public double NUMFLDS15 { get; set; }
        public double NUMFLDS16 { get; set; }
        public double NUMFLDS17 { get; set; }
        public double NUMFLDS18 { get; set; }
        public double NUMFLDS19 { get; set; }
        public double NUMFLDS20 { get; set; }
        public double NUMFLDS21 { get; set; }
        public double NUMFLDS22 { get; set; }
        public double NUMFLDS23 { get; set; }
        public double NUMFLDS24 { get; set; }
        public double NUMFLDS25 { get; set; }
        public double NUMFLDS26 { get; set; }
        public double NUMFLDS27 { get; set; }
        public double NUMFLDS28 { get; set; }
        public double NUMFLDS29 { get; set; }
        public double NUMFLDS30 { get; set; }
        public double NUMFLDS31 { get; set; }
        public double NUMFLDS32 { get; set; }
        public double NUMFLDS33 { get; set; }
        public double NUMFLDS34 { get; set; }
        public double NUMFLDS35 { get; set; }
        public double NUMFLDS36 { get; set; }
        public double NUMFLDS37 { get; set; }
        public double NUMFLDS38 { get; set; }
        public double NUMFLDS39 { get; set; }
        public double NUMFLDS40 { get; set; }
        public double NUMFLDS41 { get; set; }
        public double NUMFLDS42 { get; set; }
        public double NUMFLDS43 { get; set; }
        public double NUMFLDS44 { get; set; }
        public double NUMFLDS45 { get; set; }
        public double NUMFLDS46 { get; set; }
        public double NUMFLDS47 { get; set; }
        public double NUMFLDS48 { get; set; }
        public double NUMFLDS49 { get; set; }
        public double NUMFLDS50 { get; set; }
        /// <summary>
        /// SITEID and ORGLOGICREF have the same names and types as in LG_FFF_CRDACREF and
        /// LG_FFF_DECARDS, and RECSTATUS matches LG_FFF_CRDACREF, so values can be copied between
        /// these models without conversion.
        /// </summary>
        public short RECSTATUS { get; set; }
        public short SITEID { get; set; }
        public int ORGLOGICREF { get; set; }
    }
}
