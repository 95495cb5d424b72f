/*
 * Plain data class derived from ManipulatableModel, with one property per stored column and
 * LOGICALREF as the key. It has no logic of its own, and no setter checks or links values. String
 * properties carry MaxLength limits that data-annotation validation and schema building can read.
 * Numeric properties carry no limits, so any int, short or double value is accepted.
 */
namespace SOLRETOR.Logo.Models;

public class LG_FFF_BANKACC : ManipulatableModel
{
    /// <summary>
    /// Key makes frameworks that read data annotations use LOGICALREF as the primary key, since its
    /// name matches no Id naming convention.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Key]
    public int LOGICALREF { get; set; }
    public short CARDTYPE { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(17)]
    public string CODE { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(51)]
    public string DEFINITION_ { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(11)]
    public string SPECODE { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(11)]
    public string CYPHCODE { get; set; }
    /// <summary>
    /// BANKREF is a bare int with no navigation property, so reaching the row it refers to takes a
    /// separate lookup by this value.
    /// </summary>
    public int BANKREF { get; set; }
    /// <summary>
    /// The amount and rate fields are double, so they hold binary floating-point values and sums
    /// can show small rounding differences.
    /// </summary>
    public double CHECKMARGIN { get; set; }
    public double NOTEMARGIN { get; set; }
    public double CHECKLIMIT { get; set; }
    public double NOTELIMIT { get; set; }
    public double CUSTINTEREST { get; set; }
    public double SKINTEREST { get; set; }
    public double CKINTEREST { get; set; }
    public double STOPAJPER { get; set; }
    public double FONPER { get; set; }
    public short CURRENCY { get; set; }
    public int EXTENREF { get; set; }
    public short ACTIVE { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(51)]
    public string ACCOUNTNO { get; set; }
    public short TEXTINC { get; set; }
    public short SITEID { get; set; }
    public int ORGLOGICREF { get; set; }
    public int WFSTATUS { get; set; }
    public short KKUSAGE { get; set; }
    public double COLLATRLLIMIT { get; set; }
    public short CURRATETYPE { get; set; }
    public double WTHCLTRLINTEREST { get; set; }
    public double WTHCLTRLLIMIT { get; set; }
    public short USEDINPERIODS { get; set; }
    /// <summary>
    /// Like every string here, IBAN is only length-capped; its format is not checked.
    /// </summary>
    [System.ComponentModel.DataAnnotations.MaxLength(51)]
    public string IBAN { get; set; }
    public short CUTOFFDAY { get; set; }
    public short LASTPAYMENTDAY { get; set; }
    public double CREDITCARDLIMIT { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(25)]
    public string CREDITCARDNO { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(17)]
    public string GLBBANKBRANCH { get; set; }
    public int DEFBNACCREF { get; set; }
    /// <summary>
    /// GUID is kept as a string of up to 37 characters rather than System.Guid, so any parsing is
    /// left to the code that reads it.
    /// </summary>
    [System.ComponentModel.DataAnnotations.MaxLength(37)]
    public string GUID { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(17)]
    public string BATCHNUM { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(17)]
    public string POSTERMINALNUM { get; set; }
    public int DEFKSREF { get; set; }
    public short ISPRECIOUSMETAL { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(17)]
    public string POSTERMINALNUM2 { get; set; }
    public short POSTERMINALNUMUSE1 { get; set; }
    public short POSTERMINALNUMUSE2 { get; set; }
    public short BRANCH { get; set; }
}
