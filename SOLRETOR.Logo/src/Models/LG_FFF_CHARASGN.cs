/*
 * Link row that holds three integer references, ITEMREF, CHARCODEREF and CHARVALREF, matching the
 * types of its three unmapped object properties. Those properties stay null unless code assigns
 * them.
 */
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models;

public class LG_FFF_CHARASGN
{
    [System.ComponentModel.DataAnnotations.Key]
    [JsonPropertyName("id")]
    public int LOGICALREF { get; set; }
    [JsonPropertyName("malzemeId")]
    public int ITEMREF { get; set; }
    [JsonPropertyName("ozellikId")]
    public int CHARCODEREF { get; set; }
    [JsonPropertyName("ozellikDegeriId")]
    public int CHARVALREF { get; set; }
    [JsonPropertyName("satirNo")]
    public short LINENR { get; set; }

    /// <summary>
    /// MATRIXLOC and PRIORITY have no JsonPropertyName, so they serialize under their C# names
    /// unless a naming policy applies.
    /// </summary>
    public short MATRIXLOC { get; set; }
    public short PRIORITY { get; set; }
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public LG_FFF_ITEMS Malzeme { get; set; }
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public LG_FFF_CHARCODE Ozellik { get; set; }
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public LG_FFF_CHARVAL OzellikDegeri { get; set; }
}
