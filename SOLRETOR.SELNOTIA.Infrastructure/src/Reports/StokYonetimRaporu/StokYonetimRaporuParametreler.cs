/*
 * Holds the filters and label-printing request for the stock management report, as a plain object
 * that can be filled from JSON. Validate first repairs the collections, replacing nulls with empty
 * lists, removing duplicates and cleaning code strings, then checks required fields, value ranges
 * and size limits, throwing InvalidOperationException on the first rule broken. The two query
 * helpers read the cleaned lists, so they are meant to be called after Validate or on an object
 * built by the constructor, where no list is null. A non-empty Satirlar switches the request from
 * a report query to label printing.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.StokYonetimRaporu;

public class StokYonetimRaporuParametreler
{
    /// <summary>
    /// Upper limits enforced by Validate; each is compared with a strict greater-than, so a count
    /// equal to the limit is accepted.
    /// </summary>
    public const int MaksimumMalzemeSayisi = 1000;
    public const int MaksimumKodSayisi = 100;
    public const int MaksimumEtiketSatirSayisi = 1000;
    public const int MaksimumEtiketAdedi = 100;
    public const int MaksimumToplamEtiketSayisi = 10000;

    public string ERPVeritabani { get; set; }
    public short FirmaNo { get; set; }
    public short DonemNo { get; set; }
    public int KullaniciId { get; set; }

    public List<short> IsyeriNolari { get; set; }
    public List<short> AmbarNolari { get; set; }

    public List<int> BolumIdleri { get; set; }

    public List<int> MalzemeIdleri { get; set; }
    public List<string> SeriLotKodlari { get; set; }
    public List<string> IzlemeNumaralari { get; set; }
    public List<string> KoliPaletNumaralari { get; set; }

    public List<StokYonetimRaporuRM> Satirlar { get; set; }
    public int Adet { get; set; }

    /// <summary>
    /// Starts every list empty and Adet at one, so a JSON payload that omits these keys still
    /// passes the null-free rules Validate relies on.
    /// </summary>
    public StokYonetimRaporuParametreler()
    {
        ERPVeritabani = string.Empty;
        IsyeriNolari = new List<short>();
        AmbarNolari = new List<short>();
        BolumIdleri = new List<int>();
        MalzemeIdleri = new List<int>();
        SeriLotKodlari = new List<string>();
        IzlemeNumaralari = new List<string>();
        KoliPaletNumaralari = new List<string>();
        Satirlar = new List<StokYonetimRaporuRM>();
        Adet = 1;
    }

    /// <summary>
    /// Normalisation runs before any check, so limits are measured on distinct values: 150 copies
    /// of one material id count as one.
    /// </summary>
    public void Validate()
    {
        IsyeriNolari = (IsyeriNolari ?? new List<short>()).Distinct().ToList();
        AmbarNolari = (AmbarNolari ?? new List<short>()).Distinct().ToList();
        BolumIdleri = (BolumIdleri ?? new List<int>()).Distinct().ToList();
        MalzemeIdleri = (MalzemeIdleri ?? new List<int>()).Distinct().ToList();
        SeriLotKodlari = KodlariTemizle(SeriLotKodlari);
        IzlemeNumaralari = KodlariTemizle(IzlemeNumaralari);
        KoliPaletNumaralari = KodlariTemizle(KoliPaletNumaralari);
        Satirlar ??= new List<StokYonetimRaporuRM>();

        // Company and period numbers must be positive, while workplace and warehouse numbers may
        // be zero; only negatives are rejected for those two.
        if (string.IsNullOrWhiteSpace(ERPVeritabani))
        {
            throw new InvalidOperationException("ERP veritabanı gereklidir");
        }

        if (FirmaNo <= 0)
        {
            throw new InvalidOperationException("Firma no gereklidir");
        }

        if (DonemNo <= 0)
        {
            throw new InvalidOperationException("Dönem no gereklidir");
        }

        if (IsyeriNolari.Any(x => x < 0))
        {
            throw new InvalidOperationException("İşyeri numarası eksi olamaz");
        }

        if (AmbarNolari.Any(x => x < 0))
        {
            throw new InvalidOperationException("Ambar numarası eksi olamaz");
        }

        if (BolumIdleri.Any(x => x <= 0))
        {
            throw new InvalidOperationException("Bölüm Id geçersiz");
        }

        if (MalzemeIdleri.Any(x => x <= 0))
        {
            throw new InvalidOperationException("Malzeme Id geçersiz");
        }

        if (MalzemeIdleri.Count > MaksimumMalzemeSayisi)
        {
            throw new InvalidOperationException($"En fazla {MaksimumMalzemeSayisi} malzeme seçilebilir");
        }

        if (SeriLotKodlari.Count > MaksimumKodSayisi)
        {
            throw new InvalidOperationException($"En fazla {MaksimumKodSayisi} seri/lot seçilebilir");
        }

        if (IzlemeNumaralari.Count > MaksimumKodSayisi)
        {
            throw new InvalidOperationException($"En fazla {MaksimumKodSayisi} izleme numarası seçilebilir");
        }

        if (KoliPaletNumaralari.Count > MaksimumKodSayisi)
        {
            throw new InvalidOperationException($"En fazla {MaksimumKodSayisi} koli/palet seçilebilir");
        }

        if (Satirlar.Count > MaksimumEtiketSatirSayisi)
        {
            throw new InvalidOperationException($"En fazla {MaksimumEtiketSatirSayisi} satırın etiketi basılabilir");
        }

        if (Adet > MaksimumEtiketAdedi)
        {
            throw new InvalidOperationException($"Her satır için en fazla {MaksimumEtiketAdedi} adet etiket basılabilir");
        }

        // Math.Max makes an Adet of zero or less count as one here. Example: 200 rows with Adet 50
        // give 10,000 labels and pass, while 201 rows give 10,050 and throw.
        if (Satirlar.Count * Math.Max(Adet, 1) > MaksimumToplamEtiketSayisi)
        {
            throw new InvalidOperationException($"Tek seferde en fazla {MaksimumToplamEtiketSayisi} etiket basılabilir");
        }
    }

    /// <summary>
    /// True when specific rows were sent for label printing rather than a filter-driven report.
    /// </summary>
    public bool EtiketYazdirmaMi()
    {
        return Satirlar.Count > 0;
    }

    /// <summary>
    /// True when any section, serial/lot, tracking or package/pallet filter is present; material,
    /// workplace and warehouse filters alone do not count.
    /// </summary>
    public bool IzlenenMiktarlarlaSinirliMi()
    {
        return BolumIdleri.Count > 0
            || SeriLotKodlari.Count > 0
            || IzlemeNumaralari.Count > 0
            || KoliPaletNumaralari.Count > 0;
    }

    /// <summary>
    /// Drops null and blank entries, trims the rest, then removes duplicates with case-sensitive
    /// comparison. Example: [" A1 ", "A1", "", null, "a1"] becomes ["A1", "a1"].
    /// </summary>
    private static List<string> KodlariTemizle(List<string> kodlar)
    {
        return (kodlar ?? new List<string>())
            .Where(x => !string.IsNullOrWhiteSpace(x))
            .Select(x => x.Trim())
            .Distinct()
            .ToList();
    }
}
