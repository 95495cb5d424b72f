/*
 * Data class derived from ManipulatableModel and keyed by LOGICALREF, made of text fields that
 * each carry a MaxLength limit plus a few short and int columns. Besides the columns it has
 * BANKACCS, a list of LG_FFF_BANKACC that is excluded from mapping and so is not stored with the
 * row. The constructor starts that list empty, so code can add to it or iterate it without a null
 * check.
 */
using System.Collections.Generic;

namespace SOLRETOR.Logo.Models;

public class LG_FFF_BNCARD : ManipulatableModel
{
    [System.ComponentModel.DataAnnotations.Key]
    public int LOGICALREF { get; set; }
    public short ACTIVE { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(7)]
    public string CODE { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(51)]
    public string DEFINITION_ { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(21)]
    public string BRANCH { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(11)]
    public string SPECODE { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(11)]
    public string CYPHCODE { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(17)]
    public string BRANCHNO { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(51)]
    public string ADDR1 { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(51)]
    public string ADDR2 { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(21)]
    public string CITY { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(21)]
    public string COUNTRY { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(11)]
    public string POSTCODE { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(16)]
    public string TELNRS1 { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(16)]
    public string TELNRS2 { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(16)]
    public string FAXNR { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(21)]
    public string INCHARGE { get; set; }
    /// <summary>
    /// EMAILADDR and WEBADDR are only length-capped; their content format is not checked.
    /// </summary>
    [System.ComponentModel.DataAnnotations.MaxLength(251)]
    public string EMAILADDR { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(101)]
    public string WEBADDR { get; set; }
    public short TEXTINC { get; set; }
    public short SITEID { get; set; }
    public int ORGLOGICREF { get; set; }
    public int WFSTATUS { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(13)]
    public string CNTRYCODE { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(21)]
    public string TOWN { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(21)]
    public string DISTRICT { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(51)]
    public string CORRPACC { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(51)]
    public string VOEN { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(37)]
    public string GUID { get; set; }
    /// <summary>
    /// NotMapped keeps BANKACCS out of the table mapping, so loading this entity leaves the list as
    /// the constructor made it, and saving it does not store the listed accounts.
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public List<LG_FFF_BANKACC> BANKACCS { get; set; }

    /// <summary>
    /// Runs before any object initializer, so an initializer that sets BANKACCS replaces the empty
    /// list rather than adding to it.
    /// </summary>
    public LG_FFF_BNCARD()
    {
        BANKACCS = new List<LG_FFF_BANKACC>();
    }
}
