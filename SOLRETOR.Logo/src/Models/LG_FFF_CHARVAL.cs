/*
 * Value row tied to an LG_FFF_CHARCODE by CHARCODEREF, with JSON names on every column. Its
 * Ozellik property is unmapped and stays null unless assigned.
 */
using System.Text.Json.Serialization;

namespace SOLRETOR.Logo.Models;

public class LG_FFF_CHARVAL
{
    [System.ComponentModel.DataAnnotations.Key]
    [JsonPropertyName("id")]
    public int LOGICALREF { get; set; }
    [JsonPropertyName("ozellikId")]
    public int CHARCODEREF { get; set; }
    /// <summary>
    /// VALNO is an int, while the satirNo fields of the two link classes are short.
    /// </summary>
    [JsonPropertyName("satirNo")]
    public int VALNO { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(25)]
    [JsonPropertyName("kod")]
    public string CODE { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(51)]
    [JsonPropertyName("aciklama")]
    public string NAME { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(201)]
    [JsonPropertyName("aciklama2")]
    public string NAME2 { get; set; }
    [System.ComponentModel.DataAnnotations.Schema.NotMapped]
    public LG_FFF_CHARCODE Ozellik { get; set; }
}
