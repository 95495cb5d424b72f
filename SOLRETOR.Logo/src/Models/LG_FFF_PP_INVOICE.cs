/*
 * Describes an invoice header row and, through [JsonPropertyName], also shapes its JSON form:
 * renamed properties appear under the given names, and the rest use their default names. Mapped
 * columns hold the header values, several of them typed as enums such as INVOICE_TRCODE. The
 * [NotMapped] properties at the end carry related objects and line lists alongside the header
 * without being stored in its table. It derives from ManipulatableModel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models;

public class LG_FFF_PP_INVOICE : ManipulatableModel
{
	/// <summary>
	/// [Key] together with the JSON name "id" means the database key and the identifier in the JSON
	/// are the same value.
	/// </summary>
	[Key()]
	[JsonPropertyName("id")]
	public int LOGICALREF { get; set; }
	/// <summary>
	/// Typed as an enum, so only INVOICE_GRPCODE values can be assigned without a cast; it has no
	/// JSON rename and keeps its property name.
	/// </summary>
	public INVOICE_GRPCODE GRPCODE { get; set; }
	[JsonPropertyName("tur")]
	public INVOICE_TRCODE TRCODE { get; set; }
	/// <summary>
	/// [Required] rejects null and, by default, empty strings during validation, and
	/// [MaxLength(17)] rejects longer values; FICHENO is the only required property in this class.
	/// </summary>
	[MaxLength(17)]
	[Required]
	[JsonPropertyName("fisNo")]
	public string FICHENO { get; set; }
	/// <summary>
	/// Non-nullable; left unset it holds DateTime.MinValue, while DOCDATE below can be null.
	/// </summary>
	[JsonPropertyName("tarih")]
	public DateTime DATE_ { get; set; }
	[JsonPropertyName("zaman")]
	public int TIME_ { get; set; }
	[MaxLength(33)]
	[JsonPropertyName("belgeNo")]
	public string DOCODE { get; set; }
	[MaxLength(11)]
	[JsonPropertyName("ozelKod")]
	public string SPECODE { get; set; }
	[MaxLength(11)]
	[JsonPropertyName("yetkiKodu")]
	public string CYPHCODE { get; set; }
	public int RECVREF { get; set; }
	[JsonPropertyName("cariId")]
	public int CLIENTREF { get; set; }
	public int CENTERREF { get; set; }
	public int ACCOUNTREF { get; set; }
	public short SOURCECOSTGRP { get; set; }
	[JsonPropertyName("ambarNo")]
	public short SOURCEINDEX { get; set; }
	[JsonPropertyName("iptalEdildi")]
	public short CANCELLED { get; set; }
	[JsonPropertyName("muhasebelestirildi")]
	public short ACCOUNTED { get; set; }
	public short PAIDINCASH { get; set; }
	public short FROMKASA { get; set; }
	public short ENTEGSET { get; set; }
	/// <summary>
	/// VAT has no JSON rename while TOTALVAT is exposed as toplamKdv. The class computes none of
	/// these totals, so GROSSTOTAL, NETTOTAL and the discount and expense sums are kept consistent
	/// only by whoever fills them.
	/// </summary>
	public double VAT { get; set; }
	public double ADDDISCOUNTS { get; set; }
	[JsonPropertyName("toplamIndirim")]
	public double TOTALDISCOUNTS { get; set; }
	public double TOTALDISCOUNTED { get; set; }
	public double ADDEXPENSES { get; set; }
	[JsonPropertyName("toplamMasraf")]
	public double TOTALEXPENSES { get; set; }
	public double DISTEXPENSE { get; set; }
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
	/// <summary>
	/// TRCURR, TRRATE and TRNET are exposed together under JSON names; nothing here derives TRNET
	/// from NETTOTAL and TRRATE.
	/// </summary>
	[JsonPropertyName("dovizTuru")]
	public short TRCURR { get; set; }
	[JsonPropertyName("dovizKuru")]
	public double TRRATE { get; set; }
	[JsonPropertyName("dovizTutari")]
	public double TRNET { get; set; }
	public double REPORTRATE { get; set; }
	public double REPORTNET { get; set; }
	public int PAYDEFREF { get; set; }
	public short GVATINC { get; set; }
	[JsonPropertyName("isyeriNo")]
	public short BRANCH { get; set; }
	public short DEPARTMENT { get; set; }
	public INVOICE_DECPRDIFF DECPRDIFF { get; set; }
	[JsonPropertyName("satisElemaniId")]
	public int SALESMANREF { get; set; }
	[MaxLength(13)]
	public string SHPAGNCOD { get; set; }
	[MaxLength(13)]
	public string SHPTYPCOD { get; set; }
	/// <summary>
	/// GENEXCTYP and LINEEXCTYP are plain shorts, not enums like GRPCODE or TRCODE, so any short
	/// value is accepted.
	/// </summary>
	[JsonPropertyName("fisDovizTuru")]
	public short GENEXCTYP { get; set; }
	[JsonPropertyName("satirDovizTuru")]
	public short LINEEXCTYP { get; set; }
	[MaxLength(17)]
	public string TRADINGGRP { get; set; }
	public int SHIPINFOREF { get; set; }
	[JsonPropertyName("fabrikaNo")]
	public short FACTORYNR { get; set; }
	public double TOTALADDTAX { get; set; }
	public short PAYMENTTYPE { get; set; }
	[JsonPropertyName("projeId")]
	public int PROJECTREF { get; set; }
	[JsonPropertyName("riskiEtkileyecek")]
	public short AFFECTRISK { get; set; }
	[JsonPropertyName("duzenlemeTarihi")]
	public DateTime? DOCDATE { get; set; }
	[MaxLength(21)]
	public string DOCTRACKINGNR { get; set; }
	public INVOICE_EINVOICE EINVOICE { get; set; }
	public INVOICE_PROFILEID PROFILEID { get; set; }
	[MaxLength(37)]
	public string GUID { get; set; }
	public short ESTATUS { get; set; }
	public short DEVIR { get; set; }
	[MaxLength(17)]
	public string SERIALCODE { get; set; }
	public short INSTEADOFDESP { get; set; }
	public INVOICE_EINVOICETYP EINVOICETYP { get; set; }
	public short TEXTINC { get; set; }

	/// <summary>
	/// [NotMapped] keeps CLCARD out of the invoice table. The related card must be loaded and
	/// attached separately and is null otherwise, yet it still serializes under cariKart.
	/// </summary>
	[NotMapped]
	[JsonPropertyName("cariKart")]
	public LG_FFF_CLCARD CLCARD { get; set; }
	[NotMapped]
	[JsonPropertyName("cariHareketi")]
	public LG_FFF_PP_CLFLINE CLFLINE { get; set; }
	/// <summary>
	/// EARCHIVEDET, EINVOICEDET, DetayliBilgi and PAYTRANS have no JSON rename, so unless a naming
	/// policy says otherwise they appear under their C# names when serialized.
	/// </summary>
	[NotMapped]
	public LG_FFF_PP_EARCHIVEDET EARCHIVEDET { get; set; }
	[NotMapped]
	public LG_FFF_PP_EINVOICEDET EINVOICEDET { get; set; }
	[NotMapped]
	public LG_FFF_PP_PERDOC DetayliBilgi { get; set; }
	[NotMapped]
	[JsonPropertyName("stokFisi")]
	public LG_FFF_PP_STFICHE STFICHE { get; set; }
	[NotMapped]
	[JsonPropertyName("satisElemani")]
	public LG_SLSMAN SLSMAN { get; set; }
	[NotMapped]
	[JsonPropertyName("odemeTahsilatPlani")]
	public LG_FFF_PAYPLANS PAYPLANS { get; set; }
	/// <summary>
	/// STLINES defaults to null, not an empty list, so code iterating the lines must check for null
	/// first; the same holds for PAYTRANS.
	/// </summary>
	[NotMapped]
	[JsonPropertyName("satirlar")]
	public List<LG_FFF_PP_STLINE> STLINES { get; set; }
	[NotMapped]
	public List<LG_FFF_PP_PAYTRANS> PAYTRANS { get; set; }
}
