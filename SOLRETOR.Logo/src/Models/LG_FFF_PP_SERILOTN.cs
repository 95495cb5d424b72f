/*
 * Serial/lot master row that inherits ManipulatableModel, with LOGICALREF as the key and a
 * 101-character cap on CODE, NAME and GROUPLOTNO. JsonPropertyName renames the fields that are
 * exchanged as JSON, while STATE, SITEID, ORGLOGICREF, WFSTATUS and ORGLOGOID keep their C# names
 * by default.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models;

public class LG_FFF_PP_SERILOTN : ManipulatableModel
{
	[Key]
	[JsonPropertyName("id")]
	public int LOGICALREF { get; set; }
	[JsonPropertyName("malzemeId")]
	public int ITEMREF { get; set; }
	[JsonPropertyName("tur")]
	public SERILOTN_SLTYPE SLTYPE { get; set; }
	[MaxLength(101)]
	[JsonPropertyName("kod")]
	public string CODE { get; set; }
	[MaxLength(101)]
	[JsonPropertyName("aciklama")]
	public string NAME { get; set; }
	public short STATE { get; set; }
	public short SITEID { get; set; }
	public int ORGLOGICREF { get; set; }
	public int WFSTATUS { get; set; }
	[MaxLength(25)]
	public string ORGLOGOID { get; set; }
	[JsonPropertyName("varyantId")]
	public int VARIANTREF { get; set; }
	[MaxLength(101)]
	[JsonPropertyName("grupLotNo")]
	public string GROUPLOTNO { get; set; }
}
