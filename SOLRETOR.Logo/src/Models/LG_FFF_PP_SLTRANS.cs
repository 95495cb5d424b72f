/*
 * Row class for serial/lot movements. Each row carries references to a header (STFICHEREF), a line
 * (STTRANSREF) and a serial/lot record (SLREF). Rows can also point at the entry movement they
 * draw on through INSLTRANSREF and INTRANSREF. Quantities are spread over several fields (AMOUNT,
 * MAINAMOUNT, REMAMOUNT, REMLNUNITAMNT), and UINFO1 and UINFO2 form the conversion pair that the
 * header's GirisHareketindenCikanMiktar applies to AMOUNT. The three objects at the end are not
 * part of the table mapping and are only present when other code attaches them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models;

public class LG_FFF_PP_SLTRANS
{
	[Key]
	[JsonPropertyName("id")]
	public int LOGICALREF { get; set; }
	[JsonPropertyName("stokFisiId")]
	public int STFICHEREF { get; set; }
	[JsonPropertyName("stokFisSatiriId")]
	public int STTRANSREF { get; set; }
	[JsonPropertyName("girisStokFisSatiriId")]
	public int INTRANSREF { get; set; }
	/// <summary>
	/// GirisHareketindenCikanMiktar matches this field against its argument and counts the row only
	/// when IOCODE is Cikis or AmbardanCikis.
	/// </summary>
	[JsonPropertyName("girisSeriLotHareketiId")]
	public int INSLTRANSREF { get; set; }
	[JsonPropertyName("girisHareketiBirimMiktar")]
	public double INSLAMOUNT { get; set; }
	[JsonPropertyName("satirNo")]
	public short LINENR { get; set; }
	[JsonPropertyName("malzemeId")]
	public int ITEMREF { get; set; }
	[JsonPropertyName("tarih")]
	public DateTime DATE_ { get; set; }
	[JsonPropertyName("iocode")]
	public IOCODE IOCODE { get; set; }
	[JsonPropertyName("ambarNo")]
	public short INVENNO { get; set; }
	[JsonPropertyName("fisTuru")]
	public short FICHETYPE { get; set; }
	[JsonPropertyName("seriLotTuru")]
	public SERILOTN_SLTYPE SLTYPE { get; set; }
	[JsonPropertyName("seriLotId")]
	public int SLREF { get; set; }
	/// <summary>
	/// LOCREF has no JsonPropertyName, so it serializes under its C# name by default, as do UINFO3
	/// to UINFO8 and the other unrenamed columns.
	/// </summary>
	public int LOCREF { get; set; }
	[JsonPropertyName("anaBirimMiktar")]
	public double MAINAMOUNT { get; set; }
	[JsonPropertyName("birimId")]
	public int UOMREF { get; set; }
	/// <summary>
	/// The header's sum computes AMOUNT / UINFO1 * UINFO2 for each counted row. These are doubles,
	/// so a zero UINFO1 gives Infinity, or NaN when AMOUNT is also zero, instead of throwing.
	/// </summary>
	[JsonPropertyName("miktar")]
	public double AMOUNT { get; set; }
	[JsonPropertyName("kalanAnaBirimMiktar")]
	public double REMAMOUNT { get; set; }
	[JsonPropertyName("kalanMiktar")]
	public double REMLNUNITAMNT { get; set; }
	[JsonPropertyName("carpan1")]
	public double UINFO1 { get; set; }
	[JsonPropertyName("carpan2")]
	public double UINFO2 { get; set; }
	public double UINFO3 { get; set; }
	public double UINFO4 { get; set; }
	public double UINFO5 { get; set; }
	public double UINFO6 { get; set; }
	public double UINFO7 { get; set; }
	public double UINFO8 { get; set; }
	[JsonPropertyName("sonKullanmaTarihi")]
	public DateTime EXPDATE { get; set; }
	public short RATESCORE { get; set; }
	[JsonPropertyName("iptalEdildiMi")]
	public short CANCELLED { get; set; }
	public double OUTCOST { get; set; }
	public double OUTCOSTCURR { get; set; }
	public double DIFFPRCOST { get; set; }
	public double DIFFPRCOSTCURR { get; set; }
	public short SERIQCOK { get; set; }
	public short LPRODSTAT { get; set; }
	public short SOURCETYPE { get; set; }
	public int SOURCEWSREF { get; set; }
	public short SITEID { get; set; }
	public short RECSTATUS { get; set; }
	public int ORGLOGICREF { get; set; }
	public int WFSTATUS { get; set; }
	public int DISTORDREF { get; set; }
	public int DISTORDLNREF { get; set; }
	public int INDORDSLTRNREF { get; set; }
	public double GROSSUINFO1 { get; set; }
	public double GROSSUINFO2 { get; set; }
	public double ATAXPRCOST { get; set; }
	public double ATAXPRCOSTCURR { get; set; }
	public double INFIDX { get; set; }
	[MaxLength(25)] 
	public string ORGLOGOID { get; set; }
	[MaxLength(31)]
	public string LINEEXP { get; set; }
	public short EXIMFCTYPE { get; set; }
	public int EXIMFILEREF { get; set; }
	public short EXIMPROCNR { get; set; }
	public int MAINSLLNREF { get; set; }
	public short MADEOFSHRED { get; set; }
	public short STATUS { get; set; }
	public int VARIANTREF { get; set; }
	[MaxLength(101)]
	public string GRPBEGCODE { get; set; }
	[MaxLength(101)]
	public string GRPENDCODE { get; set; }
	public double OUTCOSTUFRS { get; set; }
	public double OUTCOSTCURRUFRS { get; set; }
	public double DIFFPRCOSTUFRS { get; set; }
	public double DIFFPRCOSTCURRUFRS { get; set; }
	public double INFIDXUFRS { get; set; }
	public double ADJPRCOSTUFRS { get; set; }
	public double ADJPRCOSTCURRUFRS { get; set; }
	/// <summary>
	/// GUID is a string capped at 37 characters rather than a System.Guid, so nothing here checks
	/// its format.
	/// </summary>
	[MaxLength(37)]
	public string GUID { get; set; }
	public int PRDORDREF { get; set; }
	public short PRDORDSLPLNRESERVE { get; set; }
	public int INPLNSLTRANSREF { get; set; }
	public short NOTSHIPPED { get; set; }
	public int QCTRANSFERREF { get; set; }
	public double QCTRANSFERAMNT { get; set; }
	/// <summary>
	/// [NotMapped] keeps these three objects out of the table mapping, so they stay null unless
	/// other code assigns them. They have no JsonPropertyName, so when set they serialize under
	/// their C# names.
	/// </summary>
	[NotMapped]
	public virtual LG_FFF_PP_SERILOTN SERILOTN { get; set; }
	[NotMapped]
	public virtual LG_FFF_UNITSETL UNITSETL { get; set; }
	[NotMapped]
	public virtual LG_FFF_PP_STFICHE STFICHE { get; set; }
}
