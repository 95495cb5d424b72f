/*
 * Holds one LG_FFF_PP_CLFLINE row as flat, column-shaped properties keyed by LOGICALREF. It also
 * has four NotMapped references to related CLCARD, BANKACC, INVOICE and BNFLINE objects, which
 * exist only in memory and are null until assigned.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.Logo.Models {
    public class LG_FFF_PP_CLFLINE : ManipulatableModel {
        [Key()]
        public int LOGICALREF { get; set; }
        public int CLIENTREF { get; set; }
        public int CLACCREF { get; set; }
        public int SOURCEFREF { get; set; }
        public DateTime DATE_ { get; set; }
        public short DEPARTMENT { get; set; }
        public short BRANCH { get; set; }
        /// <summary>
        /// MODULENR and TRCODE use the MODULENR and CLFLINE_TRCODE types instead of shorts, while
        /// DEVIRMODULENR below is a plain int.
        /// </summary>
        public MODULENR MODULENR { get; set; }
        public CLFLINE_TRCODE TRCODE { get; set; }
        public short LINENR { get; set; }
        [MaxLength(11)]
        public string SPECODE { get; set; }
        [MaxLength(11)]
        public string CYPHCODE { get; set; }
        [MaxLength(17)]
        public string TRANNO { get; set; }
        [MaxLength(33)]
        public string DOCODE { get; set; }
        [MaxLength(251)]
        public string LINEEXP { get; set; }
        public short ACCOUNTED { get; set; }
        public short SIGN { get; set; }
        public double AMOUNT { get; set; }
        public short TRCURR { get; set; }
        public double TRRATE { get; set; }
        public double TRNET { get; set; }
        public double REPORTRATE { get; set; }
        public double REPORTNET { get; set; }
        public int PAYDEFREF { get; set; }
        public short CANCELLED { get; set; }
        [MaxLength(17)]
        public string TRADINGGRP { get; set; }
        public short LINEEXCTYP { get; set; }
        /// <summary>
        /// MONTH_ and YEAR_ are stored alongside DATE_ and are not derived from it, so changing
        /// DATE_ leaves them as they were.
        /// </summary>
        public short MONTH_ { get; set; }
        public short YEAR_ { get; set; }
        public short GRPFIRMTRANS { get; set; }
        public short AFFECTRISK { get; set; }
        public int SALESMANREF { get; set; }
        public int BANKACCREF { get; set; }
        public short DEVIR { get; set; }
        public int DEVIRMODULENR { get; set; }
        public DateTime? DOCDATE { get; set; }
        public int FTIME { get; set; }
        [MaxLength(37)]
        public string GUID { get; set; }
        public short PAIDINCASH { get; set; }



        [NotMapped]
        public LG_FFF_CLCARD CLCARD { get; set; }

        [NotMapped]
        public LG_FFF_BANKACC BANKACC { get; set; }

        /// <summary>
        /// INVOICE and BNFLINE link a line to related objects only in memory. Setting them changes
        /// no mapped column.
        /// </summary>
        [NotMapped]
        public LG_FFF_PP_INVOICE INVOICE { get; set; }

        [NotMapped]
        public LG_FFF_PP_BNFLINE BNFLINE { get; set; }
    }
}
