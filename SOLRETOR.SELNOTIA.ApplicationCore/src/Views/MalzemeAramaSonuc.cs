using SOLRETOR.Logo.Views;

namespace SOLRETOR.SELNOTIA.ApplicationCore.Views;

/// <summary>
/// Result of an item search, with match kind, matching items, extra location data and any smart
/// barcode field values.
/// </summary>
public class MalzemeAramaSonuc
{
    /// <summary>
    /// Kaynak metin için hangi eşleşmenin bulunduğunu belirtir
    /// </summary>
    public MalzemeAramaEslesmeTuru EslesmeTuru { get; set; }

    /// <summary>
    /// True when the input was handled through a barcode template.
    /// </summary>
    public bool SablonIleIslemYapildi { get; set; } = false;

    /// <summary>
    /// EslesmeTuru'na göre aranan malzeme datasını içerir
    /// </summary>
    public List<Malzeme> Malzemeler { get; set; }

    /// <summary>
    /// Sonucun hangi ambar ve/veya stok yerine ait olduğu bilgileri vardır.
    /// </summary>
    public List<MalzemeAramaEslesmesi> MalzemeEkBilgileri { get; set; }

    public List<MalzemeAramaAkilliBarkodAlanDegeri> AkilliBarkodAlanDegerleri { get; set; }

    /// <summary>
    /// Parti/lota ait izleme numarası değer
    /// </summary>
    public string? IzlemeNumarasi { get; set; }

    /// <summary>
    /// Defaults to one unit when the search gives no quantity.
    /// </summary>
    public double Miktar { get; set; } = 1;

    /// <summary>
    /// Collections start empty, so an empty result has lists and never null.
    /// </summary>
    public MalzemeAramaSonuc()
    {
        Malzemeler = new List<Malzeme>();
        MalzemeEkBilgileri = new List<MalzemeAramaEslesmesi>();
        AkilliBarkodAlanDegerleri = new List<MalzemeAramaAkilliBarkodAlanDegeri>();
    }
}
