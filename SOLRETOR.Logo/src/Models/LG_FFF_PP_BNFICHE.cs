/*
 * Holds one LG_FFF_PP_BNFICHE row as flat, column-shaped properties plus an in-memory list of
 * LG_FFF_PP_BNFLINE objects. Data-annotation attributes carry its schema rules: LOGICALREF is the
 * key, strings have maximum lengths, and the line list is marked NotMapped so a mapper neither
 * reads nor writes it. The constructor seeds that list, and every other property starts at its CLR
 * default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models {
    public class LG_FFF_PP_BNFICHE : ManipulatableModel {
        [Key()]
        public int LOGICALREF { get; set; }
        public DateTime DATE_ { get; set; }
        /// <summary>
        /// An 18-character FICHENO fails MaxLength(17) validation. Each MaxLength below limits its
        /// string in the same way.
        /// </summary>
        [MaxLength(17)]
        public string FICHENO { get; set; }
        [MaxLength(11)]
        public string SPECODE { get; set; }
        [MaxLength(11)]
        public string CYPHCODE { get; set; }
        public short BRANCH { get; set; }
        public short DEPARMENT { get; set; }
        public short TRCODE { get; set; }
        public short MODULENR { get; set; }
        public int SOURCEFREF { get; set; }
        public short ACCOUNTED { get; set; }
        public short CANCELLED { get; set; }
        public short SIGN { get; set; }
        public double DEBITTOT { get; set; }
        public double CREDITTOT { get; set; }
        [MaxLength(51)]
        public string GENEXP1 { get; set; }
        [MaxLength(51)]
        public string GENEXP2 { get; set; }
        [MaxLength(51)]
        public string GENEXP3 { get; set; }
        [MaxLength(51)]
        public string GENEXP4 { get; set; }
        [MaxLength(51)]
        public string GENEXP5 { get; set; }
        [MaxLength(51)]
        public string GENEXP6 { get; set; }
        public short PRINTCNT { get; set; }
        public short CANCELLEDACC { get; set; }
        public int ACCFICHEREF { get; set; }
        /// <summary>
        /// JsonPropertyName renames this value only in System.Text.Json input and output. It does
        /// not rename the property for data-annotation mapping.
        /// </summary>
        [JsonPropertyName("fisDovizTuru")]
        public short GENEXCTYP { get; set; }
        [JsonPropertyName("satirDovizTuru")]
        public short LINEEXCTYP { get; set; }
        public short SITEID { get; set; }
        public int ORGLOGICREF { get; set; }
        public double REPDEBIT { get; set; }
        public double REPCREDIT { get; set; }
        public short TEXTINC { get; set; }
        public int WFSTATUS { get; set; }
        public short CRCARDWZD { get; set; }
        public int BNACCOUNTREF { get; set; }
        [MaxLength(17)]
        public string TRANGRPNO { get; set; }
        public int PROJECTREF { get; set; }
        public int COLLATROLLREF { get; set; }
        public int COLLATTRNREF { get; set; }
        public int BNCRREF { get; set; }
        [MaxLength(25)]
        public string ORGLOGOID { get; set; }
        public short REFLECTED { get; set; }
        public int REFLACCFICHEREF { get; set; }
        public short CANCELLEDREFLACC { get; set; }
        public short APPROVE { get; set; }
        public DateTime? APPROVEDATE { get; set; }
        public int COLLATCARDREF { get; set; }
        public int SALESMANREF { get; set; }
        [MaxLength(37)]
        public string GUID { get; set; }
        public short CRCARDWZDPER { get; set; }
        public int LEASINGREF { get; set; }
        public int OFFERREF { get; set; }
        public int CRCARDFCREF { get; set; }
        public short FROMCREDITCLOSE { get; set; }
        public short FROMCURDIFFPROC { get; set; }
        /// <summary>
        /// Unlike APPROVEDATE, PRINTDATE is not nullable, so an unset value is DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime PRINTDATE { get; set; }
        public int FTIME { get; set; }
        public short FROMCRSTRUCT { get; set; }
        public short STATUS { get; set; }
        public int GIBACCFICHEREF { get; set; }
        public short EXIMVAT { get; set; }
        /// <summary>
        /// Because of NotMapped, a mapper does not save lines placed here with the header. A loaded
        /// header has an empty list until lines are added to it.
        /// </summary>
        [NotMapped]
        public List<LG_FFF_PP_BNFLINE> BNFLINES { get; set; }

        /// <summary>
        /// Seeding an empty list lets callers add lines without a null check. The public setter can
        /// still replace the list, including with null.
        /// </summary>
        public LG_FFF_PP_BNFICHE() {
            BNFLINES = new List<LG_FFF_PP_BNFLINE>();
        }
    }
}
