/*
 * Holds one LG_FFF_PP_BNFLINE row as flat, column-shaped properties, with LOGICALREF as the key
 * and a MaxLength limit on each string. CLCARD and BANKACC are marked NotMapped, so they only
 * carry related LG_FFF_CLCARD and LG_FFF_BANKACC objects in memory and play no part in what a
 * mapper reads or writes. Instances appear in LG_FFF_PP_BNFICHE.BNFLINES and in the BNFLINE
 * property of LG_FFF_PP_CLFLINE. None of these classes copies values between header and line, so
 * fields that both have, such as BRANCH or SIGN, are set on each object independently. The class
 * has no constructor and no logic of its own.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.Logo.Models {
    public class LG_FFF_PP_BNFLINE : ManipulatableModel {
        /// <summary>
        /// LOGICALREF is a non-nullable int key, so it is 0 until assigned. Every other int and
        /// short property here also defaults to 0.
        /// </summary>
        [Key()]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// The reference ints from BANKREF onward are plain numbers that stay 0 when unset. Nothing
        /// in this class checks that a referenced row exists.
        /// </summary>
        public int BANKREF { get; set; }
        public int BNACCREF { get; set; }
        public int CLIENTREF { get; set; }
        public int ACCOUNTREF { get; set; }
        public int CENTERREF { get; set; }
        public int BNACCOUNTREF { get; set; }
        public int BNCENTERREF { get; set; }
        public int VIRMANREF { get; set; }
        public int SOURCEFREF { get; set; }
        public short TRANSTYPE { get; set; }
        /// <summary>
        /// DATE_ is not nullable, so an unset line date is DateTime.MinValue. TRANGRPDATE, DOCDATE
        /// and PRINTDATE below are nullable and start as null instead.
        /// </summary>
        public DateTime DATE_ { get; set; }
        /// <summary>
        /// DEPARTMENT here is spelled differently from DEPARMENT on LG_FFF_PP_BNFICHE. Code moving
        /// the value between the two must use each name as it stands.
        /// </summary>
        public short DEPARTMENT { get; set; }
        public short BRANCH { get; set; }
        public short SIGN { get; set; }
        public short TRCODE { get; set; }
        public short MODULENR { get; set; }
        public short LINENR { get; set; }
        [MaxLength(11)]
        public string SPECODE { get; set; }
        [MaxLength(11)]
        public string CYPHCODE { get; set; }
        [MaxLength(17)]
        public string TRANNO { get; set; }
        [MaxLength(33)]
        public string DOCODE { get; set; }
        /// <summary>
        /// LINEEXP allows up to 201 characters here but 251 on LG_FFF_PP_CLFLINE, so text copied
        /// from that class can exceed this limit.
        /// </summary>
        [MaxLength(201)]
        public string LINEEXP { get; set; }
        public short ACCOUNTED { get; set; }
        /// <summary>
        /// TRCURR, the rates and the net amounts are independent stored values. No property derives
        /// one from another, so changing AMOUNT does not update TRNET or REPORTNET.
        /// </summary>
        public short TRCURR { get; set; }
        public double AMOUNT { get; set; }
        public double TRRATE { get; set; }
        public double TRNET { get; set; }
        public double REPORTRATE { get; set; }
        public double REPORTNET { get; set; }
        public int EXTENREF { get; set; }
        public int ACCFICHEREF { get; set; }
        public short PRINTCNT { get; set; }
        public short CANCELLED { get; set; }
        [MaxLength(17)]
        public string CLBNBRANCHNO { get; set; }
        [MaxLength(51)]
        public string CLBNACCOUNTNO { get; set; }
        [MaxLength(51)]
        public string BNTRACKINGNO { get; set; }
        public short TRNSTATE { get; set; }
        [MaxLength(17)]
        public string TRADINGGRP { get; set; }
        public short LINEEXCTYP { get; set; }
        public short DISCFLAG { get; set; }
        public double DISCRATE { get; set; }
        public double VATRATE { get; set; }
        public double ARCLOSEAMOUNT { get; set; }
        public int DISCACCREF { get; set; }
        public int DISCCENREF { get; set; }
        public int VATRACCREF { get; set; }
        public int VATRCENREF { get; set; }
        public int PAYMENTREF { get; set; }
        public short BANKPROCTYPE { get; set; }
        public short BANKPROCCODE { get; set; }
        /// <summary>
        /// Like DATE_, TRANSDUEDATE is a non-nullable DateTime and defaults to DateTime.MinValue
        /// when not set.
        /// </summary>
        public DateTime TRANSDUEDATE { get; set; }
        public short SITEID { get; set; }
        public int ORGLOGICREF { get; set; }
        public short OPSTAT { get; set; }
        public double INFIDX { get; set; }
        [MaxLength(31)]
        public string EXIMFICHENO { get; set; }
        public short BNTRANVATINC { get; set; }
        public double BNTRANVATRAT { get; set; }
        public int BNTRANVATACCREF { get; set; }
        public int BNTRANVATCENREF { get; set; }
        public double BNTRANVATTOT { get; set; }
        [MaxLength(121)]
        public string CHEQINFO { get; set; }
        public int EXIMINFOREF { get; set; }
        public double EXIMINFOPAR { get; set; }
        public int EXCREREF { get; set; }
        public short CRCARDWZD { get; set; }
        public short COMSTYPE { get; set; }
        public int PROVISIONREF { get; set; }
        public short TRANGRPLINENO { get; set; }
        public int PROJECTREF { get; set; }
        public DateTime? TRANGRPDATE { get; set; }
        [MaxLength(17)]
        public string TRANGRPNO { get; set; }
        [MaxLength(25)]
        public string BANKREFNR { get; set; }
        [MaxLength(17)]
        public string CUSTOMDOCNR { get; set; }
        public int DABLNREF { get; set; }
        public int TRANSREF { get; set; }
        public short AFFECTCOLLATRL { get; set; }
        public int COLLATROLLREF { get; set; }
        public int COLLATTRNREF { get; set; }
        public int COLLATCARDREF { get; set; }
        public short GRPFIRMTRANS { get; set; }
        public short AFFECTRISK { get; set; }
        public short BNCRSOURCE { get; set; }
        public int BNCRREF { get; set; }
        public short BNCRLNTYPE { get; set; }
        [MaxLength(25)]
        public string ORGLOGOID { get; set; }
        public int CSTRANSREF { get; set; }
        public short REFLECTED { get; set; }
        public int REFLACCFICHEREF { get; set; }
        /// <summary>
        /// IBAN is stored as free text of up to 51 characters, and this class applies no format
        /// check to it.
        /// </summary>
        [MaxLength(51)]
        public string IBAN { get; set; }
        [MaxLength(25)]
        public string BANKBRANCHS { get; set; }
        [MaxLength(51)]
        public string BANKACCOUNTS { get; set; }
        public short COSTOWNER { get; set; }
        [MaxLength(25)]
        public string COSTACCOUNT { get; set; }
        public int COSTACCREF { get; set; }
        public double COSTTOT { get; set; }
        public double BSMVTOT { get; set; }
        public int BNTRCOSTACCREF { get; set; }
        public int BNTRCOSTCENREF { get; set; }
        public int BNBSMVACCREF { get; set; }
        public int BNBSMVCENREF { get; set; }
        public double REPCOSTTOT { get; set; }
        public double REPBSMVTOT { get; set; }
        public double TRCOSTTOT { get; set; }
        public double TRBSMVTOT { get; set; }
        public short CLTRCURR { get; set; }
        public double CLTRRATE { get; set; }
        public double CLTRNET { get; set; }
        public int SALESMANREF { get; set; }
        public int BNINTACCREF { get; set; }
        public int BNINTCENREF { get; set; }
        public int BNKKDFACCREF { get; set; }
        public int BNKKDFCENREF { get; set; }
        public int BNFINCOSTACCREF { get; set; }
        public int BNFINCOSTCENREF { get; set; }
        public short DBS { get; set; }
        public int CLFLINEREF { get; set; }
        public int KKBLOCKEDREF { get; set; }
        public int CLFICHEREF { get; set; }
        public int CRELETTERREF { get; set; }
        public int OFFERREF { get; set; }
        public short BNTRANCOSTTOTINC { get; set; }
        public int CRCARDFCREF { get; set; }
        public int CCPAYTRREF { get; set; }
        public int EMFLINEREF { get; set; }
        /// <summary>
        /// GUID is held as a string of at most 37 characters rather than as a System.Guid, so its
        /// format is not checked here.
        /// </summary>
        [MaxLength(37)]
        public string GUID { get; set; }
        public DateTime? DOCDATE { get; set; }
        public int BNTRCOSTACCREF2 { get; set; }
        public double BNCRTRRATE { get; set; }
        public DateTime? PRINTDATE { get; set; }
        public int PROCESSACCREF { get; set; }
        public int PROCESSCENREF { get; set; }
        [MaxLength(201)]
        public string CUSTTITLE { get; set; }
        [MaxLength(201)]
        public string BNGPADDR { get; set; }
        [MaxLength(17)]
        public string BNGPPLATE { get; set; }
        public int BNGPTAXACCREF { get; set; }
        public int BNGPTAXCENREF { get; set; }
        public int BNGPFUNDACCREF { get; set; }
        public int BNGPFUNDCENREF { get; set; }
        public short BNGPOPTYPE { get; set; }
        public double BNGPINCOMETAXRAT { get; set; }
        public double BNGPFUNDSHARERAT { get; set; }
        [MaxLength(5)]
        public string TYPECODE { get; set; }
        public double FUNDQUANTITY { get; set; }
        public short STATUS { get; set; }
        /// <summary>
        /// TIME_ is an int kept alongside the DateTime DATE_, and the class does not combine them
        /// into one timestamp.
        /// </summary>
        public int TIME_ { get; set; }
        public short PAYTYPE { get; set; }
        public short PAYINFO { get; set; }
        public int BNEXPACCRFMACCREF { get; set; }
        public int BNKKDFFYCENREF { get; set; }
        public int BNKKDFFYACCREF { get; set; }
        public int BNEXPACCRFYCENREF { get; set; }
        public int BNEXPACCRFYACCREF { get; set; }
        public int BNEXPACCRFMCENREF { get; set; }
        public int BNBSMVFYCENREF { get; set; }
        public int BNCRLONGDCENREF { get; set; }
        public int BNCRLONGDACCREF { get; set; }
        /// <summary>
        /// SPECODE2 allows 41 characters while SPECODE allows 11, so a long SPECODE2 value fails
        /// validation if moved into SPECODE.
        /// </summary>
        [MaxLength(41)]
        public string SPECODE2 { get; set; }


        /// <summary>
        /// CLCARD is NotMapped, so a loaded line has it null until it is assigned. Assigning it
        /// does not change CLIENTREF.
        /// </summary>
        [NotMapped]
        public LG_FFF_CLCARD CLCARD { get; set; }

        /// <summary>
        /// BANKACC follows the same rule. It is null until set and is independent of BANKREF,
        /// BNACCREF and BNACCOUNTREF.
        /// </summary>
        [NotMapped]
        public LG_FFF_BANKACC BANKACC { get; set; }
    }
}
