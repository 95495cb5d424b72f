/*
 * Describes one row of another table as a flat class of column properties keyed by LOGICALREF,
 * with [MaxLength] caps on its strings and no logic of its own. Like the invoice header it derives
 * from ManipulatableModel. It adds a single [NotMapped] CLFLINE property so a related
 * LG_FFF_PP_CLFLINE can travel with the row without being stored in its table. Unlike the invoice
 * class it carries no JSON renames, so serialized output uses the property names unless a naming
 * policy is set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.Logo.Models;

public class LG_FFF_PP_KSLINES : ManipulatableModel
{
	/// <summary>
	/// [Key] makes LOGICALREF the primary key. The many other *REF ints are plain columns with no
	/// foreign-key attributes, so no relation is declared for them here.
	/// </summary>
	[Key()]
	public int LOGICALREF { get; set; }
	public int CARDREF { get; set; }
	public int VCARDREF { get; set; }
	public int TRANSREF { get; set; }
	public int ACCREF { get; set; }
	public int CENTERREF { get; set; }
	public int CSACCREF { get; set; }
	public int CSCENTERREF { get; set; }
	/// <summary>
	/// DATE_, HOUR_, MINUTE_ and TIME_ further down are stored separately; nothing in the class
	/// keeps them in step.
	/// </summary>
	public DateTime DATE_ { get; set; }
	public short HOUR_ { get; set; }
	public short MINUTE_ { get; set; }
	public short TRCODE { get; set; }
	public short BRANCH { get; set; }
	public short DEPARTMENT { get; set; }
	public short DESTBRANCH { get; set; }
	public short DESTDEPARTMENT { get; set; }
	[MaxLength(11)]
	public string SPECODE { get; set; }
	[MaxLength(11)]
	public string CYPHCODE { get; set; }
	[MaxLength(17)]
	public string FICHENO { get; set; }
	[MaxLength(51)]
	public string CUSTTITLE { get; set; }
	[MaxLength(201)]
	public string LINEEXP { get; set; }
	/// <summary>
	/// AMOUNT sits beside BRUTAMOUNT, NETAMOUNT and their TR and REP variants further down; all are
	/// independent doubles with no computed link between them.
	/// </summary>
	public double AMOUNT { get; set; }
	public double REPORTRATE { get; set; }
	public double REPORTNET { get; set; }
	public double TRRATE { get; set; }
	public double TRNET { get; set; }
	public short TRCURR { get; set; }
	public short SIGN { get; set; }
	/// <summary>
	/// ACCOUNTED, CANCELLED and similar fields are shorts, not bools, so any short value
	/// round-trips unchanged.
	/// </summary>
	public short ACCOUNTED { get; set; }
	public short CANCELLED { get; set; }
	public int ACCFICHEREF { get; set; }
	public short PRINTCNT { get; set; }
	public short CANCELLEDACC { get; set; }
	public short GENEXCTYP { get; set; }
	public short LINEEXCTYP { get; set; }
	[MaxLength(17)]
	public string TRADINGGRP { get; set; }
	public short TEXTINC { get; set; }
	public short SITEID { get; set; }
	public int ORGLOGICREF { get; set; }
	public int WFSTATUS { get; set; }
	public short GPOPTYPE { get; set; }
	public double GPINCOMETACRAT { get; set; }
	public double GPFUNDSHARERAT { get; set; }
	[MaxLength(17)]
	public string GPPLATE { get; set; }
	public int GPTAXACC { get; set; }
	public int GPFUNDACC { get; set; }
	[MaxLength(51)]
	public string GPADDR { get; set; }
	/// <summary>
	/// Rate fields such as SMMVATRATE, VATRAT and VATDEDUCTRATE are doubles with no range check, so
	/// any value, including a negative one, is accepted.
	/// </summary>
	public double SMMVATRATE { get; set; }
	public int SMMVATACREF { get; set; }
	public int SMMVATCENTREF { get; set; }
	[MaxLength(33)]
	public string SMMDOCODE { get; set; }
	public double INFIDX { get; set; }
	[MaxLength(17)]
	public string TRANGRPNO { get; set; }
	public short TRANGRPLINENO { get; set; }
	[MaxLength(25)]
	public string ORGLOGOID { get; set; }
	public short VATINC { get; set; }
	public double VATRAT { get; set; }
	public int VATACCREF { get; set; }
	public double VATTOT { get; set; }
	public int PROJECTREF { get; set; }
	public int CSTRANSREF { get; set; }
	public short STATUS { get; set; }
	public int WFLOWCRDREF { get; set; }
	public short AFFECTCOLLATRL { get; set; }
	public short GRPFIRMTRANS { get; set; }
	[MaxLength(17)]
	public string TRANNO { get; set; }
	[MaxLength(33)]
	public string DOCODE { get; set; }
	public short AFFECTRISK { get; set; }
	public short REFLECTED { get; set; }
	public int REFLACCFICHEREF { get; set; }
	public short CANCELLEDREFLACC { get; set; }
	[MaxLength(12)]
	public string TAXNR { get; set; }
	public short APPROVE { get; set; }
	public DateTime? APPROVEDATE { get; set; }
	[MaxLength(12)]
	public string TCKNO { get; set; }
	public short ISPERSCOMP { get; set; }
	public short EXIMTYPE { get; set; }
	public int EXIMFILEREF { get; set; }
	public short EXIMPROCNR { get; set; }
	public short EIDISTFLNNR { get; set; }
	public short EISRVDSTTYP { get; set; }
	public short EXIMDISTTYP { get; set; }
	public int SALESMANREF { get; set; }
	/// <summary>
	/// Non-nullable, unlike APPROVEDATE and PRINTDATE, so an unset DOCDATE holds DateTime.MinValue
	/// rather than null, and a null check cannot detect a missing date.
	/// </summary>
	public DateTime DOCDATE { get; set; }
	/// <summary>
	/// GUID is stored as a string capped at 37 characters, not as System.Guid, so its format is not
	/// checked by the type.
	/// </summary>
	[MaxLength(37)]
	public string GUID { get; set; }
	public int OFFERREF { get; set; }
	public int EMFLINEREF { get; set; }
	public short CANDEDUCT { get; set; }
	public short DEDUCTIONPART1 { get; set; }
	public short DEDUCTIONPART2 { get; set; }
	public short UNDERDEDUCTLIMIT { get; set; }
	public double VATDEDUCTRATE { get; set; }
	public int VATDEDUCTACCREF { get; set; }
	public int VATDEDUCTOTHACCREF { get; set; }
	public int VATDEDUCTCENREF { get; set; }
	public int VATDEDUCTOTHCENREF { get; set; }
	public short CANTCREDEDUCT { get; set; }
	public short CLTRCURR { get; set; }
	public double CLTRRATE { get; set; }
	public double CLTRNET { get; set; }
	public double BRUTAMOUNT { get; set; }
	public double NETAMOUNT { get; set; }
	public double BRUTAMOUNTTR { get; set; }
	public double NETAMOUNTTR { get; set; }
	public double BRUTAMOUNTREP { get; set; }
	public double NETAMOUNTREP { get; set; }
	public short CRCARDWZD { get; set; }
	[MaxLength(17)]
	public string SMMSERIALCODE { get; set; }
	public int CASHACCREF { get; set; }
	public int CASHCENREF { get; set; }
	public DateTime? PRINTDATE { get; set; }
	public short INCDEDUCTAMNT { get; set; }
	public short AFFECTCOST { get; set; }
	[MaxLength(51)]
	public string CUSTTITLE2 { get; set; }
	/// <summary>
	/// TYPECODE allows at most 5 characters, the tightest cap in this class, so longer codes fail
	/// validation.
	/// </summary>
	[MaxLength(5)]
	public string TYPECODE { get; set; }
	public short EINVOICE { get; set; }
	[MaxLength(11)]
	public string DEDUCTCODE { get; set; }
	public int TIME_ { get; set; }
	[MaxLength(251)]
	public string SERVREASONDEF { get; set; }
	public short ELECTDOC { get; set; }
	public int NOTIFYCRDREF { get; set; }
	public int GIBACCFICHEREF { get; set; }
	public int PARTIALCSPAYREF { get; set; }
	[MaxLength(17)]
	public string CUSTTITLE3 { get; set; }
	public int GIBINCMTAXREF { get; set; }

	/// <summary>
	/// [NotMapped] keeps CLFLINE out of this table; it stays null until code attaches a related
	/// LG_FFF_PP_CLFLINE, and it is the class's only property that is not a column.
	/// </summary>
	[NotMapped]
	public LG_FFF_PP_CLFLINE CLFLINE { get; set; }
}
