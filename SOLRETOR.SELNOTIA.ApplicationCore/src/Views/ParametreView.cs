/*
 * Describes one editable parameter for display: category, property name, type, required flag,
 * label, description, value as text and as object, and selectable options as value–description
 * pairs (ParametreSecenek).
 */
namespace SOLRETOR.SELNOTIA.ApplicationCore.Views;

public class ParametreView
{
    public string Category { get; set; }
    public string PropertyName { get; set; }
    public ParametreTuru Tur { get; set; }
    public bool Required { get; set; }
    public string Ad { get; set; }
    public string Aciklama { get; set; }
    public string Deger { get; set; }
    public object DegerObj { get; set; }
    /// <summary>
    /// The constructor does not initialise Degerler or DegerObj, so both stay null unless a caller
    /// sets them.
    /// </summary>
    public List<ParametreSecenek> Degerler { get; set; }

    public ParametreView()
    {
        Category = string.Empty;
        PropertyName = string.Empty;
        Ad = string.Empty;
        Aciklama = string.Empty;
        Deger = string.Empty;
    }
}

public class ParametreSecenek
{
    public int Deger { get; set; }
    public string Aciklama { get; set; }

    public ParametreSecenek()
    {
        Aciklama = string.Empty;
    }

    public ParametreSecenek(int deger, string aciklama)
    {
        Aciklama = string.Empty;
        Deger = deger;
        Aciklama = aciklama;
    }
}
