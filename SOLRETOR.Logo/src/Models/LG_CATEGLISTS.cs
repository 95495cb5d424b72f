/*
 * Plain entity of int and short fields plus one text field capped at 51 characters, with
 * LOGICALREF marked as the key.
 */
namespace SOLRETOR.Logo.Models;

public class LG_CATEGLISTS
{
    [System.ComponentModel.DataAnnotations.Key]
    public int LOGICALREF { get; set; }
    public int CATEGID { get; set; }
    public short LINENO_ { get; set; }
    public int TAG { get; set; }
    [System.ComponentModel.DataAnnotations.MaxLength(51)]
    public string CATDESC { get; set; }
    public short CUSTOM { get; set; }
    public int RECORDID { get; set; }
}
