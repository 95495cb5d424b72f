/*
 * Header row class whose table columns carry JsonPropertyName renames for the fields exchanged as
 * JSON, with LOGICALREF as the key. It also has [NotMapped] related objects such as CLCARD,
 * SHIPINFO, INVOICE, PROJECT, SLSMAN, PAYPLANS, DetayliBilgi and STLINES. The database mapping
 * does not fill these, so they hold only what other code attaches. STLINES holds the child lines,
 * each with its SLTRANS serial/lot movement rows. GirisHareketindenCikanMiktar walks that tree to
 * total the outgoing quantities drawn from one entry movement, so its result depends on the lines
 * and movements having been loaded first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models;

public class LG_FFF_PP_STFICHE : ManipulatableModel
{
	[Key]
	[JsonPropertyName("id")]
	public int LOGICALREF { get; set; }
	/// <summary>
	/// GRPCODE, TRCODE and IOCODE are enum-typed. Only TRCODE has a JSON rename; the other two
	/// serialize under their own names.
	/// </summary>
	public STFICHE_GRPCODE GRPCODE { get; set; }
	[JsonPropertyName("tur")]
	public STFICHE_TRCODE TRCODE { get; set; }
	public IOCODE IOCODE { get; set; }
	/// <summary>
	/// FICHENO is the only [Required] field in this class. Validation rejects null, empty or
	/// whitespace-only values as well as values over 17 characters.
	/// </summary>
	[JsonPropertyName("fisNo")]
	[Required]
	[MaxLength(17)]
	public string FICHENO { get; set; }
	[JsonPropertyName("tarih")]
	public DateTime DATE_ { get; set; }
	[JsonPropertyName("zaman")]
	public int FTIME { get; set; }
	[MaxLength(33)]
	[JsonPropertyName("belgeNo")]
	public string DOCODE { get; set; }
	[MaxLength(17)]
	[JsonPropertyName("faturaNo")]
	public string INVNO { get; set; }
	[MaxLength(11)]
	[JsonPropertyName("ozelKod")]
	public string SPECODE { get; set; }
	[MaxLength(11)]
	[JsonPropertyName("yetkiKodu")]
	public string CYPHCODE { get; set; }
	[JsonPropertyName("faturaId")]
	public int INVOICEREF { get; set; }
	[JsonPropertyName("cariId")]
	public int CLIENTREF { get; set; }
	public int RECVREF { get; set; }
	public int ACCOUNTREF { get; set; }
	[JsonPropertyName("ambarNo")]
	public short SOURCEINDEX { get; set; }
	public short SOURCECOSTGRP { get; set; }
	[JsonPropertyName("hedefAmbarNo")]
	public short DESTINDEX { get; set; }
	public short DESTCOSTGRP { get; set; }
	[JsonPropertyName("fabrikaNo")]
	public short FACTORYNR { get; set; }
	[JsonPropertyName("isyeriNo")]
	public short BRANCH { get; set; }
	public short COMPBRANCH { get; set; }
	public short DEPARTMENT { get; set; }
	public short DEVIR { get; set; }
	public short CANCELLED { get; set; }
	public short BILLED { get; set; }
	public short ACCOUNTED { get; set; }
	public int ACCFICHEREF { get; set; }
	public double ADDDISCOUNTS { get; set; }
	[JsonPropertyName("toplamIndirim")]
	public double TOTALDISCOUNTS { get; set; }
	public double TOTALDISCOUNTED { get; set; }
	public double ADDEXPENSES { get; set; }
	[JsonPropertyName("toplamMasraf")]
	public double TOTALEXPENSES { get; set; }
	public double TOTALDEPOZITO { get; set; }
	public double TOTALPROMOTIONS { get; set; }
	[JsonPropertyName("toplamKdv")]
	public double TOTALVAT { get; set; }
	public double GROSSTOTAL { get; set; }
	[JsonPropertyName("netTutar")]
	public double NETTOTAL { get; set; }
	[MaxLength(51)]
	[JsonPropertyName("genelAciklama")]
	public string GENEXP1 { get; set; }
	[MaxLength(51)]
	[JsonPropertyName("genelAciklama2")]
	public string GENEXP2 { get; set; }
	[MaxLength(51)]
	[JsonPropertyName("genelAciklama3")]
	public string GENEXP3 { get; set; }
	[MaxLength(51)]
	[JsonPropertyName("genelAciklama4")]
	public string GENEXP4 { get; set; }
	[MaxLength(51)]
	[JsonPropertyName("genelAciklama5")]
	public string GENEXP5 { get; set; }
	[MaxLength(51)]
	[JsonPropertyName("genelAciklama6")]
	public string GENEXP6 { get; set; }
	public double REPORTRATE { get; set; }
	public double REPORTNET { get; set; }
	public int PAYDEFREF { get; set; }
	public short FICHECNT { get; set; }
	[JsonPropertyName("satisElemaniId")]
	public int SALESMANREF { get; set; }
	[MaxLength(13)]
	public string SHPAGNCOD { get; set; }
	[MaxLength(13)]
	public string SHPTYPCOD { get; set; }
	[JsonPropertyName("fisDovizTuru")]
	public short GENEXCTYP { get; set; }
	[JsonPropertyName("satirDovizTuru")]
	public short LINEEXCTYP { get; set; }
	[MaxLength(17)]
	public string TRADINGGRP { get; set; }
	public short TEXTINC { get; set; }
	public int SHIPINFOREF { get; set; }
	[MaxLength(21)]
	public string DOCTRACKINGNR { get; set; }
	public short ADDTAXCALC { get; set; }
	public double TOTALADDTAX { get; set; }
	/// <summary>
	/// TRCURR is typed as the CURTYPE enum here, while the payment transaction row stores its
	/// TRCURR as a plain short. Converting between the two needs a cast.
	/// </summary>
	[JsonPropertyName("dovizTuru")]
	public CURTYPE TRCURR { get; set; }
	[JsonPropertyName("dovizKuru")]
	public double TRRATE { get; set; }
	[JsonPropertyName("dovizTutari")]
	public double TRNET { get; set; }
	[JsonPropertyName("projeId")]
	public int PROJECTREF { get; set; }
	public int QPRODFCREF { get; set; }
	public short QPRODFCTYP { get; set; }
	public int PRODORDERREF { get; set; }
	public short PRODORDERTYP { get; set; }
	public short STATUS { get; set; }
	[JsonPropertyName("tevkifatOrani1")]
	public short DEDUCTIONPART1 { get; set; }
	[JsonPropertyName("tevkifatOrani2")]
	public short DEDUCTIONPART2 { get; set; }
	[JsonPropertyName("riskiEtkileyecek")]
	public short AFFECTRISK { get; set; }
	[JsonPropertyName("sevkDurumu")]
	public short DISPSTATUS { get; set; }
	[JsonPropertyName("sevkTarihi")]
	public DateTime? SHIPDATE { get; set; }
	[JsonPropertyName("sevkSaati")]
	public int SHIPTIME { get; set; }
	public short ENTRUSTDEVIR { get; set; }
	[MaxLength(37)]
	public string GUID { get; set; }
	public INVOICE_EINVOICETYP EINVOICETYP { get; set; }
	public INVOICE_EINVOICE EINVOICE { get; set; }
	public STFICHE_PROFILEID PROFILEID { get; set; }
	public short EDESPATCH { get; set; }
	[JsonPropertyName("duzenlemeTarihi")]
	public DateTime DOCDATE { get; set; }
	public int DOCTIME { get; set; }
	public short EDESPSTATUS { get; set; }
	/// <summary>
	/// These [NotMapped] objects start as null. Their JsonPropertyName renames still apply, so they
	/// appear in JSON under those names once assigned. EARCHIVEDET, EINVOICEDET and DetayliBilgi
	/// have no rename.
	/// </summary>
	[NotMapped]
	[JsonPropertyName("tasiyiciFirma")]
	public L_SHPAGENT SHPAGENT { get; set; }
	[NotMapped]
	[JsonPropertyName("cariKart")]
	public LG_FFF_CLCARD CLCARD { get; set; }
	[NotMapped]
	[JsonPropertyName("sevkAdresi")]
	public LG_FFF_SHIPINFO SHIPINFO { get; set; }
	[NotMapped]
	public LG_FFF_PP_EARCHIVEDET EARCHIVEDET { get; set; }
	[NotMapped]
	public LG_FFF_PP_EINVOICEDET EINVOICEDET { get; set; }
	[NotMapped]
	[JsonPropertyName("fatura")]
	public LG_FFF_PP_INVOICE INVOICE { get; set; }
	/// <summary>
	/// DetayliBilgi keeps its text as bytes in LDATA, which is read and written through that
	/// class's GetDataAsString and SetDataAsString.
	/// </summary>
	[NotMapped]
	public LG_FFF_PP_PERDOC DetayliBilgi { get; set; }
	[NotMapped]
	[JsonPropertyName("proje")]
	public LG_FFF_PROJECT PROJECT { get; set; }
	[NotMapped]
	[JsonPropertyName("satisElemani")]
	public LG_SLSMAN SLSMAN { get; set; }
	[NotMapped]
	[JsonPropertyName("odemeTahsilatPlani")]
	public LG_FFF_PAYPLANS PAYPLANS { get; set; }
	[NotMapped]
	[JsonPropertyName("satirlar")]
	public List<LG_FFF_PP_STLINE> STLINES { get; set; }

	/// <summary>
	/// Starting STLINES as an empty list lets GirisHareketindenCikanMiktar run on a fresh object
	/// without a null check. The public setter or a deserializer can still replace it with null.
	/// </summary>
	public LG_FFF_PP_STFICHE()
	{
		STLINES = [];
	}

	/// <summary>
	/// Adds up the outgoing serial/lot amounts of this slip that draw on the given entry movement,
	/// each converted into the entry movement's unit (AMOUNT / UINFO1 * UINFO2). For example,
	/// amount 2 with UINFO1 1 and UINFO2 12 gives 24.
	/// </summary>
	public double GirisHareketindenCikanMiktar(int girisSltransRef)
	{
		// Flattens every line's SLTRANS, keeps only the rows whose INSLTRANSREF equals the
		// argument, and sums their converted amounts; when nothing matches, the result is 0.
		// Example: two matching Cikis rows, amount 3 with UINFO1 1 and UINFO2 12, and amount 5
		// with 1 and 1, give 36 + 5 = 41. An entry row with the same INSLTRANSREF is skipped. A
		// line whose SLTRANS is null makes SelectMany throw ArgumentNullException.
		return STLINES
			.SelectMany(x => x.SLTRANS)
			.Where(x => (x.IOCODE == IOCODE.Cikis || x.IOCODE == IOCODE.AmbardanCikis) &&
						x.INSLTRANSREF == girisSltransRef)
			.Sum(x => x.AMOUNT / x.UINFO1 * x.UINFO2);
	}
}
