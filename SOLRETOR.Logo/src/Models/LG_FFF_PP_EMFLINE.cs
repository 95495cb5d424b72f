/*
 * Describes one row of a table as a plain class with one public auto-property per column:
 * LOGICALREF is the [Key] and the string columns carry [MaxLength] caps. It has no behaviour, base
 * class, JSON names or attached objects. Instances are filled and read entirely by whatever data
 * layer maps them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SOLRETOR.Logo.Models;

public class LG_FFF_PP_EMFLINE
{
	/// <summary>
	/// [Key] makes LOGICALREF the primary key the mapper uses to identify the row; no other
	/// property here carries a key or relation attribute.
	/// </summary>
	[Key()]
	public int LOGICALREF { get; set; }
	/// <summary>
	/// Non-nullable, so an instance built without setting it holds DateTime.MinValue rather than
	/// null; DOCDATE further down is the only nullable date in this class.
	/// </summary>
	public DateTime DATE_ { get; set; }
	public short SIGN { get; set; }
	public int ACCOUNTREF { get; set; }
	public int ACCFICHEREF { get; set; }
	public int CENTERREF { get; set; }
	public short TRCODE { get; set; }
	public short BRANCH { get; set; }
	/// <summary>
	/// [MaxLength] caps the string at 101 characters for validation and column sizing; like every
	/// string here it stays null until set.
	/// </summary>
	[MaxLength(101)]
	public string KEBIRCODE { get; set; }
	[MaxLength(101)]
	public string ACCOUNTCODE { get; set; }
	[MaxLength(17)]
	public string SPECODE { get; set; }
	/// <summary>
	/// DEBIT and CREDIT are separate doubles rather than one signed amount; the class enforces no
	/// relation between them, SIGN or AMNT.
	/// </summary>
	public double DEBIT { get; set; }
	public double CREDIT { get; set; }
	public short LINENO_ { get; set; }
	[MaxLength(251)]
	public string LINEEXP { get; set; }
	public short CANCELLED { get; set; }
	public short TRCURR { get; set; }
	public short CURRDIFFCALC { get; set; }
	public double REPORTRATE { get; set; }
	public double REPORTNET { get; set; }
	public double TRRATE { get; set; }
	public double TRNET { get; set; }
	public double AMNT { get; set; }
	public int EXTENREF { get; set; }
	public double EMUDEBIT { get; set; }
	public double EMUCREDIT { get; set; }
	public short LINEEXCTYP { get; set; }
	[MaxLength(101)]
	public string CROSSCODE { get; set; }
	public short SITEID { get; set; }
	public short RECSTATUS { get; set; }
	public int ORGLOGICREF { get; set; }
	public double INFIDX { get; set; }
	public short NOTINFLATED { get; set; }
	public short NOTCALCULATED { get; set; }
	public short FROMWHERE { get; set; }
	public int OWNERACCREF { get; set; }
	public short DEPARTMENT { get; set; }
	public short BDGTLINETYPE { get; set; }
	public short STATUS { get; set; }
	public short BDGTFCTYPE { get; set; }
	public int BDGTFCREF { get; set; }
	public int BDGTFCLNREF { get; set; }
	public int BDGTFCPRDREF { get; set; }
	public short FROMDEMTYPE { get; set; }
	public int EMDEMFCREF { get; set; }
	public int EMDEMLNREF { get; set; }
	public int PARENTLNREF { get; set; }
	public double PAIDTOTAL { get; set; }
	public short CLOSED { get; set; }
	public short OUTFCTYPE { get; set; }
	public int OUTFCREF { get; set; }
	public short CREATEBDGTLN { get; set; }
	public short MONTH_ { get; set; }
	public short YEAR_ { get; set; }
	public short GRPFIRMTRANS { get; set; }
	[MaxLength(17)]
	public string INVOICENO { get; set; }
	[MaxLength(201)]
	public string CLDEF { get; set; }
	[MaxLength(12)]
	public string TAXNR { get; set; }
	public short FORTAXDECL { get; set; }
	/// <summary>
	/// Nullable, unlike DATE_, so a missing document date is null and readers must handle that
	/// case.
	/// </summary>
	public DateTime? DOCDATE { get; set; }
	public int UFRSLNREF { get; set; }
	public double UFRSNETAMNT { get; set; }
	public int GLOBLINENO { get; set; }
	public short LINETYPE { get; set; }
	public int CODEREF { get; set; }
	[MaxLength(41)]
	public string SPECODE2 { get; set; }
	public int SOURCEFREF { get; set; }
	/// <summary>
	/// GUID is a string capped at 37 characters, not a System.Guid, so the type itself does not
	/// check its format.
	/// </summary>
	[MaxLength(37)]
	public string GUID { get; set; }
	[MaxLength(17)]
	public string CLCODE { get; set; }
	public int SOURCEFLNREF { get; set; }
	public int DISTTEMPREF { get; set; }
	public int PROJECTREF { get; set; }
	[MaxLength(16)]
	public string TCKNO { get; set; }
	public short CASHLINE { get; set; }
	public short MNTHLINE { get; set; }
	public int MNTHSOURCEREF { get; set; }
	public short MNTHCOUNT { get; set; }
	public short ELECTDOC { get; set; }
}
