/*
 * Data class derived from ManipulatableModel, keyed by LOGICALREF, with JSON names set on the key
 * and text fields. It also has an unmapped Degerler list of LG_FFF_CHARVAL, whose CHARCODEREF
 * refers back to this key. Mapping does not fill the list, so the constructor starts it empty.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models;

public class LG_FFF_CHARCODE : ManipulatableModel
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
    /// APPROVED, ACTIVE and the following fields up to GUID have no JsonPropertyName and serialize
    /// under their C# names.
    /// </summary>
    public short APPROVED { get; set; }
    public short ACTIVE { get; set; }
    public short TEXTINC { get; set; }
    public short SITEID { get; set; }
    public int ORGLOGICREF { get; set; }
    public int WFSTATUS { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(37)]
    public string GUID { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(201)]
    [JsonPropertyName("aciklama2")]
    public string NAME2 { get; set; }
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public List<LG_FFF_CHARVAL> Degerler { get; set; }
    /// <summary>
    /// Starts Degerler empty so callers can add values without a null check. An object initializer
    /// or a deserializer can still replace the list.
    /// </summary>
    public LG_FFF_CHARCODE()
    {
        Degerler = new List<LG_FFF_CHARVAL>();
    }
}
