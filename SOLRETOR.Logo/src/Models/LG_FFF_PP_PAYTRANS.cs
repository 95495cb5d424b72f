/*
 * Plain row class for a payment transaction table: one public read/write property per column,
 * LOGICALREF as the key, and no behaviour. It has no JSON renames, so it serializes under its C#
 * property names. Flags are kept as short and amounts and rates as double, exactly as stored.
 * Nothing here checks or derives one field from another, so any agreement between TOTAL, PAID,
 * NETTOTAL, TRNET and the rate fields is up to the code that fills the object.
 */
namespace SOLRETOR.Logo.Models;
using System;
using System.ComponentModel.DataAnnotations;

public class LG_FFF_PP_PAYTRANS
{
	/// <summary>
	/// [Key] makes LOGICALREF the primary key for data-annotation-aware mappers; this class never
	/// assigns it, so it holds whatever was loaded or set by the caller.
	/// </summary>
	[Key]
    public int LOGICALREF { get; set; }
    public int CARDREF { get; set; }
    public DateTime DATE_ { get; set; }
    /// <summary>
    /// Typed as the MODULENR enum rather than a raw number, so callers compare against its members;
    /// the other code-like fields here, such as TRCODE and TRCURR, stay plain short values.
    /// </summary>
    public MODULENR MODULENR { get; set; }
    public short SIGN { get; set; }
    public int FICHEREF { get; set; }
    public int FICHELINEREF { get; set; }
    public short TRCODE { get; set; }
    public double TOTAL { get; set; }
    public double PAID { get; set; }
    public double EARLYINTRATE { get; set; }
    public double LATELYINTRATE { get; set; }
    public int CROSSREF { get; set; }
    public short PAIDINCASH { get; set; }
    public short CANCELLED { get; set; }
    public DateTime PROCDATE { get; set; }
    public short TRCURR { get; set; }
    public double TRRATE { get; set; }
    public double REPORTRATE { get; set; }
    public short MODIFIED { get; set; }
    public short REMINDLEV { get; set; }
    public short REMINDSENT { get; set; }
    public short CROSSCURR { get; set; }
    public double CROSSTOTAL { get; set; }
    public short DISCFLAG { get; set; }
    public short SITEID { get; set; }
    public int ORGLOGICREF { get; set; }
    public int WFSTATUS { get; set; }
    public double CLOSINGRATE { get; set; }
    public DateTime DISCDUEDATE { get; set; }
    public short OPSTAT { get; set; }
    public short RECSTATUS { get; set; }
    public double INFIDX { get; set; }
    public short PAYNO { get; set; }
    public double DELAYTOTAL { get; set; }
    public int LASTSENDREMLEV { get; set; }
    public short POINTTRANS { get; set; }
    /// <summary>
    /// Only four dates are nullable: this one, VALBEGDATE, DEVIRPROCDATE and MATCHDATE. The
    /// non-nullable DateTime fields hold DateTime.MinValue when they are never assigned, not null.
    /// </summary>
    public DateTime? BANKPAYDATE { get; set; }
    public double POSCOMSN { get; set; }
    public double POINTCOMSN { get; set; }
    public int BANKACCREF { get; set; }
    public short PAYMENTTYPE { get; set; }
    public int CASHACCREF { get; set; }
    public double TRNET { get; set; }
    public int REPAYPLANREF { get; set; }
    public double DUEDIFFCOMSN { get; set; }
    public short CALCTYPE { get; set; }
    public double NETTOTAL { get; set; }
    public short REPYPLNAPPLIED { get; set; }
    public short PAYTRCURR { get; set; }
    public double PAYTRRATE { get; set; }
    public double PAYTRNET { get; set; }
    public short BNTRCREATED { get; set; }
    public int BNFCHREF { get; set; }
    public int BNFLNREF { get; set; }
    public short INSTALTYPE { get; set; }
    public int INSTALREF { get; set; }
    public int MAININSTALREF { get; set; }
    /// <summary>
    /// MaxLength caps are used for validation and column sizing. The class itself does not trim a
    /// longer string, so values must already fit, for example 25 characters here and 51 for
    /// LINEEXP.
    /// </summary>
    [MaxLength(25)]
    public string ORGLOGOID { get; set; }
    public int STLINEREF { get; set; }
    [MaxLength(11)]
    public string SPECODE { get; set; }
    [MaxLength(17)]
    public string CREDITCARDNUM { get; set; }
    public DateTime? VALBEGDATE { get; set; }
    [MaxLength(13)]
    public string RETREFNO { get; set; }
    [MaxLength(33)]
    public string DOCODE { get; set; }
    [MaxLength(17)]
    public string BATCHNUM { get; set; }
    [MaxLength(17)]
    public string APPROVENUM { get; set; }
    [MaxLength(17)]
    public string POSTERMINALNUM { get; set; }
    public short CLDIFFINV { get; set; }
    [MaxLength(51)]
    public string LINEEXP { get; set; }
    public DateTime? DEVIRPROCDATE { get; set; }
    public short DEVIR { get; set; }
    public int DEVIRCARDREF { get; set; }
    [MaxLength(11)]
    public string GLOBALCODE { get; set; }
    [MaxLength(17)]
    public string CLBNACCOUNTNO { get; set; }
    public DateTime? MATCHDATE { get; set; }
    public short DEVIRBRANCH { get; set; }
    public short DEVIRDEPARTMENT { get; set; }
    public int DEVIRFICHEREF { get; set; }
    public int DEVIRLINEREF { get; set; }
    public double CURRDIFFRATE { get; set; }
    public short CURRDIFFCLOSED { get; set; }
    public int CURRDIFFCLSREF { get; set; }
}
