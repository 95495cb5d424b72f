/*
 * A simple pair of two strings, Deger and Aciklama.
 */
namespace SOLRETOR.SELNOTIA.API.Models;

public class ExcelAktarimAyarAlanSecenegi
{
    /// <summary>
    /// Both strings start empty rather than null.
    /// </summary>
    public ExcelAktarimAyarAlanSecenegi()
    {
        Deger = string.Empty;
        Aciklama = string.Empty;
    }

    public string Deger { get; set; }

    public string Aciklama { get; set; }
}
