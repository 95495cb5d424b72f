/*
 * Link row joining an LG_FFF_CHARSET and an LG_FFF_CHARCODE through CHARSETREF and CHARCODEREF.
 * Its two object properties are unmapped and stay null unless code sets them.
 */
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models;

public class LG_FFF_CHARSETASGN
{
    [System.ComponentModel.DataAnnotations.Key]
    [JsonPropertyName("id")]
    public int LOGICALREF { get; set; }
    [JsonPropertyName("ozellikSetiId")]
    public int CHARSETREF { get; set; }
    [JsonPropertyName("ozellikId")]
    public int CHARCODEREF { get; set; }
    [JsonPropertyName("satirNo")]
    public short LINENR { get; set; }
    /// <summary>
    /// SITEID, RECSTATUS and ORGLOGICREF keep their C# names in JSON.
    /// </summary>
    public short SITEID { get; set; }
    public short RECSTATUS { get; set; }
    public int ORGLOGICREF { get; set; }
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public LG_FFF_CHARSET OzellikSeti { get; set; }
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public LG_FFF_CHARCODE Ozellik { get; set; }
}
