/*
 * Holds one currency entry for a firm, keyed by LOGICALREF, with FIRMNR linking it to a firm by
 * number. Its CURTYPE property uses the same CURTYPE type as the firm's LOCALCTYP and FIRMREPCURR.
 * No JSON names are set, and EURORATE is the only floating-point field.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.Logo.Models
{
    public class L_CURRENCYLIST
    {
        [Key]
        public int LOGICALREF { get; set; }
        public short FIRMNR { get; set; }
        public CURTYPE CURTYPE { get; set; }
        [MaxLength(6)]
        public string CURCODE { get; set; }
        [MaxLength(31)]
        public string CURNAME { get; set; }
        /// <summary>
        /// COEF, SUBDIGITS and the other shorts are stored exactly as given, and no rounding or
        /// conversion logic lives in this class.
        /// </summary>
        public short COEF { get; set; }
        public short SUBDIGITS { get; set; }
        [MaxLength(11)]
        public string SUBNAME { get; set; }
        public short DIVFLAG { get; set; }
        public short EMUCURR { get; set; }
        public double EURORATE { get; set; }
        public short SUBLIMIT { get; set; }
        [MaxLength(6)]
        public string CURSYMBOL { get; set; }
        public short ROUNDMTD { get; set; }
        public short TRIEXCH { get; set; }
        public short CURINUSE { get; set; }
        [MaxLength(51)]
        public string GLOBALID { get; set; }
    }
}
