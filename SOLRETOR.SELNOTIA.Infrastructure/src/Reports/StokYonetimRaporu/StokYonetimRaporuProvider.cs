/*
 * Builds the stock management report either as label rows or as stock rows that join tracked
 * quantities from the SELNOTIA database with warehouse totals from the Logo ERP period.
 * GenerateReportData first copies the constructor's source values onto Parametreler and validates
 * them. It then resolves the ERP, firm and period contexts and narrows warehouses, sections and
 * box/pallet ids before querying tracked quantities. Tracked rows and untracked differences are
 * merged, filled in from item, division, location, box and pallet lookups, and sorted.
 * Parametreler is shared state that must be set, by a constructor or LoadParameters, before
 * generation, and generation writes into it.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;
using SOLRETOR.Logo;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Views;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.StokYonetimRaporu;

/// <summary>
/// Rapor oluşturmak için gereken temel işlemleri yapan sınıf.
/// </summary>
public class StokYonetimRaporuProvider : ReportProvider
{
    /// <summary>
    /// Tolerance below which a quantity or a difference counts as zero, both when filtering Logo
    /// totals and when merging.
    /// </summary>
    public const double Epsilon = 1e-06;
    /// <summary>
    /// Item ids are queried in chunks of this size, so 2500 ids become three queries of 1000, 1000
    /// and 500.
    /// </summary>
    private const int LogoInParcaBoyutu = 1000;

    /// <summary>
    /// Source values are applied together or not at all: when this is blank,
    /// KaynakBilgileriniUygula leaves every parameter as loaded.
    /// </summary>
    private readonly string? _erpVeritabani;
    private readonly short _firmaNo;
    private readonly short _donemNo;
    private readonly int _kullaniciId;

    /// <summary>
    /// Raporda kullanılacak parametreler.
    /// </summary>
    public StokYonetimRaporuParametreler? Parametreler { get; set; }

    /// <summary>
    /// Raporun tasarım türü
    /// </summary>
    public override RaporTasarimiTuru DesignType => RaporTasarimiTuru.StokYonetim;

    /// <summary>
    /// Raporun adı.
    /// Controller raporları bu alana göre buluyor
    /// </summary>
    public override string ReportName => "Stok Yönetimi Raporu";

    /// <summary>
    /// Raporun kategorisi.
    /// Kategori ismi boş ise horizontal menüde görünmüyor.
    /// </summary>
    public override string ReportCategory => "Stok Yönetimi";

    public override int ReportNo => 0;

    /// <summary>
    /// Raporun giriş fonksiyonu
    /// </summary>
    public StokYonetimRaporuProvider(SELNOTIAUnitOfWork selnotia) : base(selnotia)
    {
        // Starting with an empty parameter object lets GenerateReportData pass its null check
        // without LoadParameters having been called.
        Parametreler = new StokYonetimRaporuParametreler();
    }

    /// <summary>
    /// Chains to the first constructor so Parametreler exists, then keeps the source values, which
    /// override loaded parameters only at generation time.
    /// </summary>
    public StokYonetimRaporuProvider(SELNOTIAUnitOfWork selnotia, string? erpVeritabani, short firmaNo, short donemNo, int kullaniciId) : this(selnotia)
    {
        _erpVeritabani = erpVeritabani;
        _firmaNo = firmaNo;
        _donemNo = donemNo;
        _kullaniciId = kullaniciId;
    }

    /// <summary>
    /// Rapor tasarlanırken için kullanılır.
    /// Fake veriler kullanmalıdır.
    /// </summary>
    /// <returns>Boş rapor verisi</returns>
    public override object CreateEmptyReportData()
    {
        // Three generated rows give the designer sample data without touching any database.
        return MockDataGenerator.CreateList<StokYonetimRaporuRM>(3);
    }

    /// <summary>
    /// Gerçek verilerle rapor verisini oluşturur.
    /// </summary>
    /// <returns>Rapor verisi</returns>
    public override object GenerateReportData()
    {
        if (Parametreler == null)
        {
            throw new InvalidOperationException("Parametreler gereklidir");
        }

        // Source values are applied before Validate, so validation checks the values that will
        // actually be queried.
        KaynakBilgileriniUygula();
        Parametreler.Validate();

        // The null-forgiving operator assumes Validate has ensured a database name.
        var logoContext = _selnotia.GetERPContext(Parametreler.ERPVeritabani!);
        var firmContext = logoContext.GetFirmContext(Parametreler.FirmaNo);
        var periodContext = firmContext.GetPeriodContext(Parametreler.DonemNo);

        // Label mode returns before any warehouse or stock query runs.
        if (Parametreler.EtiketYazdirmaMi())
        {
            return EtiketSatirlariniOlustur(firmContext);
        }

        // When no warehouse survives the permission and selection filters, the report is empty.
        var ambarlar = AmbarlariBul(logoContext);
        if (ambarlar.Count == 0)
        {
            return new List<StokYonetimRaporuRM>();
        }

        var ambarNolari = ambarlar.Keys.ToList();
        var bolumler = _selnotia.BolumDb.Listele(Parametreler.ERPVeritabani!, Parametreler.FirmaNo)
            .ToDictionary(x => x.Id);
        // A section selection that matches no known section ends the report with no rows instead
        // of querying stock.
        var bolumIdleri = AltBolumleriyleBirlikte(Parametreler.BolumIdleri, bolumler.Values);
        if (Parametreler.BolumIdleri.Count > 0 && bolumIdleri.Count == 0)
        {
            return new List<StokYonetimRaporuRM>();
        }

        var koliIdleri = new List<int>();
        var paletIdleri = new List<int>();
        // One list of numbers is looked up both as box numbers and as pallet numbers; only when
        // neither lookup finds anything does the report end empty.
        if (Parametreler.KoliPaletNumaralari.Count > 0)
        {
            koliIdleri = _selnotia.KoliDb.KoliNolariIleBul(
                    Parametreler.KoliPaletNumaralari,
                    Parametreler.ERPVeritabani!,
                    Parametreler.FirmaNo,
                    Parametreler.DonemNo)
                .Select(x => x.Id)
                .ToList();
            paletIdleri = _selnotia.PaletDb.PaletNolariIleBul(
                    Parametreler.KoliPaletNumaralari,
                    Parametreler.ERPVeritabani!,
                    Parametreler.FirmaNo,
                    Parametreler.DonemNo)
                .Select(x => x.Id)
                .ToList();

            if (koliIdleri.Count == 0 && paletIdleri.Count == 0)
            {
                return new List<StokYonetimRaporuRM>();
            }
        }

        var izlenenMiktarlar = _selnotia.MalzemeIzlemeHareketiDb.AmbarBazliIzlemeStokMiktarlariniBul(
            Parametreler.ERPVeritabani!,
            Parametreler.FirmaNo,
            Parametreler.DonemNo,
            ambarNolari,
            Parametreler.MalzemeIdleri,
            bolumIdleri,
            Parametreler.SeriLotKodlari,
            Parametreler.IzlemeNumaralari,
            koliIdleri,
            paletIdleri);

        // When the report is limited to tracked quantities, Logo totals are skipped and the merge
        // returns only tracked rows.
        var logoAmbarToplamlari = Parametreler.IzlenenMiktarlarlaSinirliMi()
            ? null
            : LogoAmbarToplamlariniBul(periodContext, ambarNolari);

        // Near-zero Logo totals are dropped before merging; ToDictionary throws if the same item
        // and warehouse pair appears twice.
        var sonuc = IzlenenVeLogoMiktarlariniBirlestir(
            izlenenMiktarlar,
            logoAmbarToplamlari?.Where(x => Math.Abs(x.FiiliStokMiktari) > Epsilon)
                .ToDictionary(x => (x.MalzemeId, x.AmbarNo), x => x.FiiliStokMiktari));

        if (sonuc.Count == 0)
        {
            return sonuc;
        }

        // Details are loaded only for items that actually appear in the result rows.
        var malzemeler = MalzemeleriBul(firmContext, sonuc.Select(x => x.MalzemeId).Distinct().ToList());

        // Divisions are keyed by number, and the first name is kept when a number repeats.
        var isyerleri = logoContext.CAPIDIV.FirmaNoIleBul(Parametreler.FirmaNo)
            .GroupBy(x => x.NR)
            .ToDictionary(g => g.Key, g => g.First().NAME);

        // SELNOTIA and ERP location tables are loaded only when some row refers to them.
        var selnotiaStokYerleri = sonuc.Any(x => x.SELNOTIAStokYeriId.HasValue)
            ? _selnotia.StokYeriDb.Listele(Parametreler.ERPVeritabani!, Parametreler.FirmaNo).ToDictionary(x => x.Id)
            : new Dictionary<int, StokYeri>();
        // ERP locations are grouped by reference, keeping the first entry for each.
        var erpStokYerleri = sonuc.Any(x => x.ERPStokYeriId.HasValue)
            ? firmContext.LOCATION.Bul(new LokasyonFiltre())
                .GroupBy(x => x.LOGICALREF)
                .ToDictionary(g => g.Key, g => g.First())
            : new Dictionary<int, LG_FFF_LOCATION>();
        var koliNumaralari = KoliNumaralariniBul(sonuc);
        var paletNumaralari = PaletNumaralariniBul(sonuc);

        foreach (var satir in sonuc)
        {
            // Every row's warehouse came from queries filtered by ambarNolari, so this indexer
            // expects a hit.
            var ambar = ambarlar[satir.AmbarNo];
            if (satir.KoliId.HasValue)
            {
                // A box id with no stored number is shown as its id, for example box 42 becomes
                // "#42".
                satir.KoliNumarasi = koliNumaralari.GetValueOrDefault(satir.KoliId.Value) ?? $"#{satir.KoliId.Value}";
            }
            if (satir.PaletId.HasValue)
            {
                satir.PaletNumarasi = paletNumaralari.GetValueOrDefault(satir.PaletId.Value) ?? $"#{satir.PaletId.Value}";
            }

            satir.AmbarAdi = ambar.NAME ?? string.Empty;
            satir.IsyeriNo = ambar.DIVISNR;
            satir.IsyeriAdi = isyerleri.GetValueOrDefault(ambar.DIVISNR) ?? string.Empty;

            // An item missing from the lookup keeps empty details and shows its id as the code.
            if (malzemeler.TryGetValue(satir.MalzemeId, out var malzeme))
            {
                satir.MalzemeKodu = malzeme.Kod ?? string.Empty;
                satir.MalzemeAciklamasi = malzeme.Aciklama ?? string.Empty;
                satir.MalzemeAciklamasi2 = malzeme.Aciklama2 ?? string.Empty;
                satir.MalzemeAciklamasi3 = malzeme.Aciklama3 ?? string.Empty;
                satir.AnaBirimId = malzeme.AnaBirimId;
                satir.AnaBirimKodu = malzeme.AnaBirim ?? string.Empty;
            }
            else
            {
                satir.MalzemeKodu = $"#{satir.MalzemeId}";
            }

            // A SELNOTIA location takes precedence; the ERP location is used only when no SELNOTIA
            // id is set.
            if (satir.SELNOTIAStokYeriId.HasValue)
            {
                if (selnotiaStokYerleri.TryGetValue(satir.SELNOTIAStokYeriId.Value, out var selnotiaStokYeri))
                {
                    satir.SELNOTIAStokYeriKodu = selnotiaStokYeri.Kod;
                    satir.SELNOTIAStokYeriAciklamasi = selnotiaStokYeri.Aciklama;
                    satir.SELNOTIAStokYeriSiraNo = selnotiaStokYeri.SiraNo;
                    satir.BolumId = selnotiaStokYeri.BolumId;
                    satir.BolumAdi = selnotiaStokYeri.Bolum?.Ad;
                    satir.UstBolumAdi = selnotiaStokYeri.Bolum?.UstBolum?.Ad;
                }
                else
                {
                    satir.SELNOTIAStokYeriKodu = $"#{satir.SELNOTIAStokYeriId.Value}";
                }
            }
            else if (satir.ERPStokYeriId.HasValue && erpStokYerleri.TryGetValue(satir.ERPStokYeriId.Value, out var erpStokYeri))
            {
                // A code already carried by the tracked row wins over the code from the location
                // table.
                satir.ERPStokYeriKodu = string.IsNullOrWhiteSpace(satir.ERPStokYeriKodu) ? erpStokYeri.CODE : satir.ERPStokYeriKodu;
                satir.ERPStokYeriAciklamasi = erpStokYeri.NAME;
            }
        }

        // Within one warehouse and item code, tracked rows sort before untracked ones because
        // false sorts before true, and rows without a SELNOTIA order number go last through
        // int.MaxValue.
        return sonuc
            .OrderBy(x => x.AmbarNo)
            .ThenBy(x => x.MalzemeKodu)
            .ThenBy(x => x.IzlenmeyenMiktar)
            .ThenBy(x => x.SELNOTIAStokYeriSiraNo ?? int.MaxValue)
            .ThenBy(x => x.SELNOTIAStokYeriKodu)
            .ThenBy(x => x.ERPStokYeriKodu)
            .ThenBy(x => x.SeriLotKodu)
            .ThenBy(x => x.IzlemeNumarasi)
            .ThenBy(x => x.PaletNumarasi)
            .ThenBy(x => x.KoliNumarasi)
            .ToList();
    }

    /// <summary>
    /// Replaces the whole parameter object, and constructor source values still override it when
    /// the report is generated.
    /// </summary>
    public override void LoadParameters(string json)
    {
        Parametreler = ReportProviderUtils.ConvertJsonToParameters<StokYonetimRaporuParametreler>(json);
    }

    /// <summary>
    /// Emits one row per positive tracked quantity, then one untracked row per item and warehouse
    /// where the Logo total differs from the tracked sum. Example: tracked 3 and 2 for item 7 in
    /// warehouse 1 sum to 5, so a Logo total of 8 adds an untracked row of 3. With no Logo total
    /// for that pair, the row is -5. With a null dictionary, only tracked rows are returned.
    /// </summary>
    public static List<StokYonetimRaporuRM> IzlenenVeLogoMiktarlariniBirlestir(
        IEnumerable<MalzemeIzlemeStokMiktari> izlenenMiktarlar,
        IReadOnlyDictionary<(int MalzemeId, short AmbarNo), double>? logoAmbarToplamlari)
    {
        var sonuc = new List<StokYonetimRaporuRM>();
        var izlenenToplamlari = new Dictionary<(int MalzemeId, short AmbarNo), double>();

        foreach (var miktar in izlenenMiktarlar)
        {
            // Zero and negative tracked quantities are skipped, so they add neither a row nor
            // anything to the tracked sum.
            if (miktar.Miktar <= Epsilon)
            {
                continue;
            }

            var key = (miktar.MalzemeId, miktar.AmbarNo);
            izlenenToplamlari[key] = izlenenToplamlari.GetValueOrDefault(key) + miktar.Miktar;
            // Ids of zero or less count as no location.
            var selnotiaStokYeriId = miktar.SELNOTIAStokYeriId > 0 ? miktar.SELNOTIAStokYeriId : null;
            // A row carries at most one location: the ERP location is kept only when no SELNOTIA
            // location is set, and ids of zero or less count as absent.
            int? erpStokYeriId = selnotiaStokYeriId is null && miktar.ERPStokYeriId > 0 ? miktar.ERPStokYeriId : null;

            sonuc.Add(new StokYonetimRaporuRM
            {
                MalzemeId = miktar.MalzemeId,
                AmbarNo = miktar.AmbarNo,
                SELNOTIAStokYeriId = selnotiaStokYeriId,
                ERPStokYeriId = erpStokYeriId,
                ERPStokYeriKodu = erpStokYeriId is null ? null : BosIseNull(miktar.ERPStokYeriKodu),
                SeriLotId = miktar.SeriLotId > 0 ? miktar.SeriLotId : null,
                SeriLotTuru = miktar.SeriLotId > 0 ? miktar.SeriLotTuru : null,
                SeriLotKodu = miktar.SeriLotId > 0 ? BosIseNull(miktar.SeriLotKodu) : null,
                IzlemeNumarasi = BosIseNull(miktar.IzlemeNumarasi),
                KoliId = miktar.KoliId,
                PaletId = miktar.PaletId,
                Miktar = miktar.Miktar
            });
        }

        if (logoAmbarToplamlari == null)
        {
            return sonuc;
        }

        // The union covers pairs present on only one side, producing positive differences for
        // untracked Logo stock and negative ones for tracked stock missing from Logo.
        foreach (var key in logoAmbarToplamlari.Keys.Union(izlenenToplamlari.Keys))
        {
            var fark = logoAmbarToplamlari.GetValueOrDefault(key) - izlenenToplamlari.GetValueOrDefault(key);
            // Differences within Epsilon mean tracked and Logo stock agree, so no untracked row is
            // added.
            if (Math.Abs(fark) <= Epsilon)
            {
                continue;
            }

            sonuc.Add(new StokYonetimRaporuRM
            {
                MalzemeId = key.MalzemeId,
                AmbarNo = key.AmbarNo,
                Miktar = fark,
                IzlenmeyenMiktar = true
            });
        }

        return sonuc;
    }

    private List<MalzemeAmbarStokMiktari> LogoAmbarToplamlariniBul(PeriodContext periodContext, List<short> ambarNolari)
    {
        // Logo totals are limited to the selected items and the already filtered warehouse
        // numbers.
        var filtre = new MalzemeAmbarMiktariFiltre
        {
            MalzemeIdleri = Parametreler!.MalzemeIdleri,
            AmbarNolari = ambarNolari,
            FiiliStokMiktariBuyuk = 0
        };

        return periodContext.GNTOTST.ViewBul(filtre);
    }

    private Dictionary<int, Malzeme> MalzemeleriBul(FirmContext firmContext, List<int> malzemeIdleri)
    {
        var sonuc = new Dictionary<int, Malzeme>();
        // Chunking keeps each query within LogoInParcaBoyutu ids.
        foreach (var chunk in malzemeIdleri.Distinct().Chunk(LogoInParcaBoyutu))
        {
            var filtre = new MalzemeViewSayfaFiltre
            {
                Idler = chunk.ToList(),
                SayfaNo = 1,
                SatirLimiti = chunk.Length
            };

            foreach (var malzeme in firmContext.ITEMS.ViewBul(Parametreler!.DonemNo, filtre).Liste)
            {
                // An id returned twice keeps its last item.
                sonuc[malzeme.Id] = malzeme;
            }
        }

        return sonuc;
    }

    private List<StokYonetimRaporuRM> EtiketSatirlariniOlustur(FirmContext firmContext)
    {
        // Label rows come from the parameters themselves and are filled in place.
        var malzemeIdleri = Parametreler!.Satirlar.Select(x => x.MalzemeId).Distinct().ToList();
        var malzemeler = firmContext.ITEMS.Bul(new MalzemeFiltre { Idler = malzemeIdleri });
        var malzemeDictionary = malzemeler.GroupBy(x => x.LOGICALREF).ToDictionary(g => g.Key, g => g.First());
        var barkodlar = BarkodlariBul(firmContext, malzemeIdleri);
        // Every label in one run shares the same print time.
        var basimTarihi = DateTime.Now;

        foreach (var satir in Parametreler.Satirlar)
        {
            if (malzemeDictionary.TryGetValue(satir.MalzemeId, out var malzeme))
            {
                // When the item has no code or name, the values already on the row are kept.
                satir.MalzemeKodu = malzeme.CODE ?? satir.MalzemeKodu;
                satir.MalzemeAciklamasi = malzeme.NAME ?? satir.MalzemeAciklamasi;
                satir.MalzemeAciklamasi2 = malzeme.NAME3 ?? string.Empty;
                satir.MalzemeAciklamasi3 = malzeme.NAME4 ?? string.Empty;
                satir.UreticiKodu = malzeme.PRODUCERCODE ?? string.Empty;
            }

            satir.Barkod = barkodlar.GetValueOrDefault(satir.MalzemeId) ?? string.Empty;
            satir.BasimTarihi = basimTarihi;
        }

        // Labels are multiplied only after every row has been filled, so copies carry the filled
        // values.
        return SatirlariCogalt(Parametreler.Satirlar, Parametreler.Adet);
    }

    public static List<StokYonetimRaporuRM> SatirlariCogalt(List<StokYonetimRaporuRM> satirlar, int adet)
    {
        // Counts of zero or less print one label; two rows with a count of 3 give six entries in
        // row order. Each entry is the same row object repeated, not a copy.
        var etiketAdedi = adet <= 0 ? 1 : adet;
        return satirlar.SelectMany(satir => Enumerable.Repeat(satir, etiketAdedi)).ToList();
    }

    private static Dictionary<int, string> BarkodlariBul(FirmContext firmContext, List<int> malzemeIdleri)
    {
        // An empty id list skips the barcode query.
        if (malzemeIdleri.Count == 0)
        {
            return new Dictionary<int, string>();
        }

        var barkodlar = firmContext.UNITBARCODE.Bul(new BarkodFiltre { MalzemeIdleri = malzemeIdleri });
        // Blank barcodes are ignored, and the one with the lowest line number is kept for each
        // item.
        return barkodlar
            .Where(x => !string.IsNullOrWhiteSpace(x.BARCODE))
            .OrderBy(x => x.LINENR)
            .GroupBy(x => x.ITEMREF)
            .ToDictionary(g => g.Key, g => g.First().BARCODE);
    }

    /// <summary>
    /// Expands the selected sections with all of their descendants, level by level. Example:
    /// selected 1, section 2 under 1 and section 3 under 2 give {1, 2, 3}. Selected ids absent from
    /// the full list are dropped.
    /// </summary>
    public static List<int> AltBolumleriyleBirlikte(IReadOnlyCollection<int> seciliBolumIdleri, IEnumerable<Bolum> tumBolumler)
    {
        if (seciliBolumIdleri.Count == 0)
        {
            return new List<int>();
        }

        var bolumler = tumBolumler.ToList();
        var sonuc = bolumler.Where(x => seciliBolumIdleri.Contains(x.Id)).Select(x => x.Id).ToHashSet();
        var eklenenler = sonuc.ToList();
        while (eklenenler.Count > 0)
        {
            // sonuc.Add returns false for ids already collected, so each section is expanded once
            // and a loop in the parent links still ends.
            eklenenler = bolumler
                .Where(x => x.UstBolumId.HasValue && eklenenler.Contains(x.UstBolumId.Value) && sonuc.Add(x.Id))
                .Select(x => x.Id)
                .ToList();
        }

        return sonuc.ToList();
    }

    private Dictionary<short, L_CAPIWHOUSE> AmbarlariBul(LogoContext logoContext)
    {
        // The user's permitted warehouses, the selected divisions and the selected warehouse
        // numbers are applied in turn, and an empty list leaves its criterion unfiltered.
        IEnumerable<L_CAPIWHOUSE> ambarlar = logoContext.CAPIWHOUSE.FirmaNoIleBul(Parametreler!.FirmaNo);
        var izinliAmbarlar = _selnotia.KullaniciParametreleriniAl(Parametreler.KullaniciId).Ambarlar;
        if (izinliAmbarlar.Count > 0)
        {
            ambarlar = ambarlar.Where(x => izinliAmbarlar.Contains(x.NR));
        }
        if (Parametreler.IsyeriNolari.Count > 0)
        {
            ambarlar = ambarlar.Where(x => Parametreler.IsyeriNolari.Contains(x.DIVISNR));
        }
        if (Parametreler.AmbarNolari.Count > 0)
        {
            ambarlar = ambarlar.Where(x => Parametreler.AmbarNolari.Contains(x.NR));
        }

        // A warehouse number that repeats keeps its first entry.
        return ambarlar.GroupBy(x => x.NR).ToDictionary(g => g.Key, g => g.First());
    }

    private Dictionary<int, string> KoliNumaralariniBul(List<StokYonetimRaporuRM> satirlar)
    {
        // Only ids that rows actually reference are looked up, and none means no query.
        var koliIdleri = satirlar.Where(x => x.KoliId.HasValue).Select(x => x.KoliId!.Value).Distinct().ToList();
        if (koliIdleri.Count == 0)
        {
            return new Dictionary<int, string>();
        }

        return _selnotia.KoliDb.IdlerIleBul(koliIdleri).ToDictionary(x => x.Id, x => x.Numara);
    }

    private Dictionary<int, string> PaletNumaralariniBul(List<StokYonetimRaporuRM> satirlar)
    {
        var paletIdleri = satirlar.Where(x => x.PaletId.HasValue).Select(x => x.PaletId!.Value).Distinct().ToList();
        if (paletIdleri.Count == 0)
        {
            return new Dictionary<int, string>();
        }

        return _selnotia.PaletDb.IdlerIleBul(paletIdleri).ToDictionary(x => x.Id, x => x.Numara);
    }

    private void KaynakBilgileriniUygula()
    {
        // Without a source database, parameters from JSON or defaults are used unchanged.
        if (string.IsNullOrWhiteSpace(_erpVeritabani))
        {
            return;
        }

        Parametreler!.ERPVeritabani = _erpVeritabani;
        Parametreler.FirmaNo = _firmaNo;
        Parametreler.DonemNo = _donemNo;
        Parametreler.KullaniciId = _kullaniciId;
    }

    /// <summary>
    /// Treats empty and whitespace-only strings as missing, so they sort and display like null.
    /// </summary>
    private static string? BosIseNull(string? deger) => string.IsNullOrWhiteSpace(deger) ? null : deger;
}
