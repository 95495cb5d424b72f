/*
 * Extends GirisYapIstek with LisansNo and CihazAdi.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.API.Models;

public class GirisYapTerminalIstek : GirisYapIstek
{
    public GirisYapTerminalIstek()
    {
        LisansNo = string.Empty;
        CihazAdi = string.Empty;
    }

    /// <summary>
    /// Null is rejected, but an empty LisansNo passes validation.
    /// </summary>
    [Required(AllowEmptyStrings = true)]
    public string LisansNo { get; set; }

    /// <summary>
    /// Unlike LisansNo, an empty CihazAdi fails validation as well as null.
    /// </summary>
    [Required]
    public string CihazAdi { get; set; }
}
