/*
 * Models a YaziciTerminal with a required Ad of up to 50 characters and an Aciklama of up to 100
 * that may be empty.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

public class YaziciTerminal
{
    public int Id { get; set; }
    [Required, MaxLength(50)] public string Ad { get; set; }

	[Required(AllowEmptyStrings = true), MaxLength(100)] public string Aciklama { get; set; }

	public YaziciTerminal() : base()
    {
        Ad = string.Empty;
        Aciklama = string.Empty;
    }
}
