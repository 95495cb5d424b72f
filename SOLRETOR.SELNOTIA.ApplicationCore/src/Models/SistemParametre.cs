/*
 * Stores one named Parametre as text in Deger, scoped by ERPVeritabani, FirmaNo and DonemNo. The
 * constructor leaves ERPVeritabani as null!, so Required validation fails until it is set.
 */
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Models;

public class SistemParametre
{
	[Required, MaxLength(50)] public string ERPVeritabani { get; set; }
	public short FirmaNo { get; set; }
	public short DonemNo { get; set; }
	[Required, MaxLength(100)] public string Parametre { get; set; }
	[Required(AllowEmptyStrings = true)] public string Deger { get; set; }

	public SistemParametre() : base()
    {
        this.ERPVeritabani = null!;
        this.Parametre = string.Empty;
        this.Deger = string.Empty;
    }
}
