/*
 * Data class derived from ManipulatableModel, keyed by LOGICALREF, with JSON-named code and text
 * fields. It also has an unmapped Ozellikler list of LG_FFF_CHARSETASGN rows, whose CHARSETREF
 * refers to this key.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models;

public class LG_FFF_CHARSET : ManipulatableModel
{
    [System.ComponentModel.DataAnnotations.Key]
    [JsonPropertyName("id")]
    public int LOGICALREF { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(25)]
    [JsonPropertyName("kod")]
    public string CODE { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(51)]
    [JsonPropertyName("aciklama")]
    public string NAME { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(11)]
    [JsonPropertyName("ozelKod")]
    public string SPECODE { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(11)]
    [JsonPropertyName("yetkiKodu")]
    public string CYPHCODE { get; set; }
    /// <summary>
    /// TEXTINC, SITEID, ORGLOGICREF and GUID have no JSON name and serialize under their C# names.
    /// </summary>
    public short TEXTINC { get; set; }
    public short SITEID { get; set; }
    public int ORGLOGICREF { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(37)]
    public string GUID { get; set; }
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public List<LG_FFF_CHARSETASGN> Ozellikler { get; set; }
    /// <summary>
    /// Starts Ozellikler empty because mapping never fills it, so the list is not null after
    /// construction.
    /// </summary>
    public LG_FFF_CHARSET()
    {
        Ozellikler = new List<LG_FFF_CHARSETASGN>();
    }
}
