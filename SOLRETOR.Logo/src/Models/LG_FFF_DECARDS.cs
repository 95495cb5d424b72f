/*
 * Maps one table row on the same ManipulatableModel base as LG_FFF_CLCARD, but without JSON names,
 * so every property serializes under its C# name, and without a Required rule, so a null CODE
 * passes validation.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.Logo.Models
{
    public class LG_FFF_DECARDS : ManipulatableModel
    {
        [Key]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// CARDTYPE and ACTIVE are plain shorts here rather than the ACTIVE and CLCARD_CARDTYPE
        /// types that LG_FFF_CLCARD uses, so any short value is accepted.
        /// </summary>
        public short CARDTYPE { get; set; }
        [MaxLength(17)]
        public string CODE { get; set; }
        [MaxLength(51)]
        public string DEFINITION_ { get; set; }
        [MaxLength(11)]
        public string SPECODE { get; set; }
        [MaxLength(11)]
        public string CYPHCODE { get; set; }
        [MaxLength(251)]
        public string FORMULA { get; set; }
        public double RNDVAL { get; set; }
        public double VAT { get; set; }
        public int COUNTER { get; set; }
        [MaxLength(5)]
        public string UNITSTR { get; set; }
        public short LPRODSTAT { get; set; }
        public short ACTIVE { get; set; }
        public short SITEID { get; set; }
        public int ORGLOGICREF { get; set; }
        public int WFSTATUS { get; set; }
        public int EXTACCESSFLAGS { get; set; }
        public short STOPPAGEDISC { get; set; }
        [MaxLength(11)]
        public string GLOBALCODE { get; set; }
    }
}
