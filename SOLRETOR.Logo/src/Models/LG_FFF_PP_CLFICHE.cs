/*
 * Holds one LG_FFF_PP_CLFICHE row as flat, column-shaped properties keyed by LOGICALREF. It also
 * carries two in-memory extras: a related LG_FFF_CLCARD and a list of LG_FFF_PP_CLFLINE objects.
 * Both extras are NotMapped, so a mapper neither fills nor saves them. The constructor only makes
 * sure the line list starts empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.Logo.Models {
    public class LG_FFF_PP_CLFICHE : ManipulatableModel {
        [Key()]
        public int LOGICALREF { get; set; }
        [MaxLength(17)]
        public string FICHENO { get; set; }
        public DateTime DATE_ { get; set; }
        [MaxLength(33)]
        public string DOCODE { get; set; }
        /// <summary>
        /// TRCODE is typed as CLFICHE_TRCODE rather than the short used for TRCODE on
        /// LG_FFF_PP_BNFICHE. Values passed between the two need converting.
        /// </summary>
        public CLFICHE_TRCODE TRCODE { get; set; }
        /// <summary>
        /// SPECCODE is spelled with a double C here, unlike SPECODE on the line models, so mapping
        /// code must use each name as it stands.
        /// </summary>
        [MaxLength(11)]
        public string SPECCODE { get; set; }
        [MaxLength(11)]
        public string CYPHCODE { get; set; }
        public short BRANCH { get; set; }
        public short DEPARTMENT { get; set; }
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
        public double DEBIT { get; set; }
        public double CREDIT { get; set; }
        public double REPDEBIT { get; set; }
        public double REPCREDIT { get; set; }
        public short ACCOUNTED { get; set; }
        public int INVOREF { get; set; }
        public int CASHACCREF { get; set; }
        public int CASHCENREF { get; set; }
        public short PRINTCNT { get; set; }
        public short CANCELLED { get; set; }
        public short CANCELLEDACC { get; set; }
        public int ACCFICHEREF { get; set; }
        public short GENEXCTYP { get; set; }
        public short LINEEXCTYP { get; set; }
        public short TEXTINC { get; set; }
        public short SITEID { get; set; }
        public int ORGLOGICREF { get; set; }
        public int WFSTATUS { get; set; }
        /// <summary>
        /// TIME, HOUR_ and MINUTE_ are separate stored values. The class does not derive one from
        /// another, so updating one leaves the others unchanged.
        /// </summary>
        public int TIME { get; set; }
        /// <summary>
        /// CLCARDREF is a plain int that defaults to 0. The unmapped CLCARD object below is not
        /// kept in step with it.
        /// </summary>
        public int CLCARDREF { get; set; }
        public int BANKACCREF { get; set; }
        public int BNACCREF { get; set; }
        public int BNCENTERREF { get; set; }
        [MaxLength(17)]
        public string TRADINGGRP { get; set; }
        public int POSCOMMACCREF { get; set; }
        public int POSCOMMCENREF { get; set; }
        public int POINTCOMMACCREF { get; set; }
        public int POINTCOMMCENREF { get; set; }
        public int PROJECTREF { get; set; }
        public short STATUS { get; set; }
        public int WFLOWCRDREF { get; set; }
        [MaxLength(25)]
        public string ORGLOGOID { get; set; }
        public short AFFECTCOLLATRL { get; set; }
        public short GRPFIRMTRANS { get; set; }
        public short AFFECTRISK { get; set; }
        public int POSTERMINALNR { get; set; }
        [MaxLength(17)]
        public string POSTERMINALNUM { get; set; }
        public short APPROVE { get; set; }
        public DateTime? APPROVEDATE { get; set; }
        public int SALESMANREF { get; set; }
        public int CSTRANSREF { get; set; }
        public DateTime? DOCDATE { get; set; }
        [MaxLength(37)]
        public string GUID { get; set; }
        public short DEVIR { get; set; }
        public DateTime? PRINTDATE { get; set; }
        public short FOREXIM { get; set; }
        [MaxLength(5)]
        public string TYPECODE { get; set; }
        public short EINVOICE { get; set; }
        public short HOUR_ { get; set; }
        public short MINUTE_ { get; set; }
        [MaxLength(11)]
        public string DEDUCTCODE { get; set; }
        public short ELECTDOC { get; set; }
        


        [NotMapped]
        public LG_FFF_CLCARD CLCARD { get; set; }

        /// <summary>
        /// The mapper does not save lines placed here with the header. After loading, the list
        /// stays empty until lines are added.
        /// </summary>
        [NotMapped]
        public List<LG_FFF_PP_CLFLINE> CLFLINES { get; set; }

        /// <summary>
        /// The constructor only replaces the null default of CLFLINES with an empty list, so CLCARD
        /// remains null.
        /// </summary>
        public LG_FFF_PP_CLFICHE() {
            CLFLINES = new List<LG_FFF_PP_CLFLINE>();
        }
    }
}
