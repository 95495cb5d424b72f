/*
 * Builds a material report for one shipment plan slip. It loads the slip by id, gathers its
 * material-type lines from every sub-group and groups them by product id. For each material it
 * works out the total planned quantity in the main unit, the firm's warehouses in priority order
 * with their stock, the stock locations in order of preference, and a text saying which sources
 * cover the demand. `GenerateReportData` needs `Parametreler` to hold a positive slip id, set
 * either directly or through `LoadParameters`. Its local function reuses the contexts, barcodes,
 * priorities and stock lookup that are built once per call.
 */
using SOLRETOR.Logo;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Views;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure.Services;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.SevkiyatPlaniMalzemeRaporu;

/// <summary>
/// Report provider for `DesignType` `SevkiyatPlaniMalzeme`, report number 1001; all slip-specific
/// input comes through `Parametreler`.
/// </summary>
public class SevkiyatPlaniMalzemeRaporuProvider : ReportProvider
{
    /// <summary>
    /// `LoadParameters` replaces this object as a whole; `GenerateReportData` throws when it is
    /// null or its `SevkiyatFisId` is not positive.
    /// </summary>
    public SevkiyatPlaniMalzemeRaporuParametreler Parametreler { get; set; }

    public override RaporTasarimiTuru DesignType => RaporTasarimiTuru.SevkiyatPlaniMalzeme;

    public override string ReportName => "Sevkiyat Planı Malzeme Raporu";

    public override string ReportCategory => "Sevkiyat Planı > Malzeme Raporu";

    public override int ReportNo => 1001;

    public SevkiyatPlaniMalzemeRaporuProvider(SELNOTIAUnitOfWork selnotia) : base(selnotia)
    {
        // A new provider gets a parameter object so the property is never null at first; a
        // positive slip id must still be supplied before generating.
        Parametreler = new SevkiyatPlaniMalzemeRaporuParametreler();
    }

    public override object CreateEmptyReportData()
    {
        // Returns three mock rows of the same model that `GenerateReportData` returns, so a layout
        // can be shaped without a real slip.
        return MockDataGenerator.CreateList<SevkiyatPlaniMalzemeRaporuRM>(3);
    }

    public override object GenerateReportData()
    {
        // The null check must come first, because the next guard reads `SevkiyatFisId` from this
        // object.
        if (Parametreler == null)
        {
            throw new InvalidOperationException("Parametreler gereklidir");
        }

        if (Parametreler.SevkiyatFisId <= 0)
        {
            throw new InvalidOperationException("Sevkiyat fişi id gereklidir");
        }

        // An id that matches no slip falls through to the next check and ends in an exception that
        // names the id.
        SevkiyatPlaniFisi? sevkiyatPlaniFisi = _selnotia.SevkiyatPlaniFisiDb.IdIleBul(Parametreler.SevkiyatFisId);

        if (sevkiyatPlaniFisi == null)
        {
            throw new InvalidOperationException($"Sevkiyat planı fişi bulunamadı. Id: {Parametreler.SevkiyatFisId}");
        }

        // The ERP context comes from the slip's database and the firm context from its firm
        // number; the local function below captures both.
        var logoContext = _selnotia.GetERPContext(sevkiyatPlaniFisi.ERPVeritabani);

        var firmContext = logoContext.GetFirmContext(sevkiyatPlaniFisi.FirmaNo);

        // Fiş satırlarını ve alt gruplarını bir listede topla
        var tumSatirlar = sevkiyatPlaniFisi.AltGruplar
            .SelectMany(grup => grup.Satirlar
                .Where(satir => satir.Tur == SevkiyatPlaniFisSatiriTuru.Malzeme)
                .Select(x => (Grup: grup, Satir: x)))
            .ToList();

        // Malzemeleri malzeme id'ye göre grupla ve geniş malzeme raporlarını oluştur
        var malzemeUrunIdleri = tumSatirlar.Select(x => x.Satir.UrunId);
        // Barcodes are fetched once for every material line's product, repeats included, and read
        // later by product id with `TryGetValue`.
        var barkodlar = _selnotia.ServiceContext.MalzemeService.MalzemelerinBarkodlariniBul(sevkiyatPlaniFisi.ERPVeritabani, sevkiyatPlaniFisi.FirmaNo, malzemeUrunIdleri);
        // Maps warehouse number to priority for this database and firm; `ToDictionary` throws if
        // the list holds the same warehouse number twice.
        var ambarOncelikleri = _selnotia.AmbarOnceligiDb.Listele(sevkiyatPlaniFisi.ERPVeritabani, sevkiyatPlaniFisi.FirmaNo)
            .ToDictionary(x => x.AmbarNo, x => x.Oncelik);
        // Every firm warehouse is listed for each material, including warehouses that hold no
        // stock of it.
        var firmaAmbarlari = logoContext.CAPIWHOUSE.FirmaNoIleBul(sevkiyatPlaniFisi.FirmaNo);
        // `Distinct` ensures that each product is requested once from the stock view, even when it
        // appears on several lines.
        var ambarStokFiltresi = new MalzemeAmbarMiktariFiltre
        {
            MalzemeIdleri = tumSatirlar
                .Select(x => x.Satir.UrunId)
                .Distinct()
                .ToList()
        };

        // Stock is read for the slip's own period, and a lookup is used so that a material with no
        // stock rows gets an empty sequence instead of an error.
        var ambarStoklari = firmContext.GetPeriodContext(sevkiyatPlaniFisi.DonemNo).GNTOTST
            .ViewBul(ambarStokFiltresi)
            .ToLookup(x => x.MalzemeId);

        // Lines for the same product in different sub-groups merge into one material entry;
        // `GroupBy` keeps the order in which each product first appears.
        var malzemeRaporlari = tumSatirlar
            .GroupBy(x => x.Satir.UrunId)
            .Select(MalzemeRaporunuOlusturVeUrunIdileriniDondur)
            .ToList();

        // The result is always a one-element list: the slip header with every material report
        // nested under `Malzemeler`.
        return new List<SevkiyatPlaniMalzemeRaporuRM>
        {
            new SevkiyatPlaniMalzemeRaporuRM
            {
                Id = sevkiyatPlaniFisi.Id,
                ERPVeritabani = sevkiyatPlaniFisi.ERPVeritabani,
                FirmaNo = sevkiyatPlaniFisi.FirmaNo,
                DonemNo = sevkiyatPlaniFisi.DonemNo,
                Durum = sevkiyatPlaniFisi.Durum,
                CikisDurumu = sevkiyatPlaniFisi.CikisDurumu,
                MalCikisFisleriOlusturuldu = sevkiyatPlaniFisi.MalCikisFisleriOlusturuldu,
                FisTarihi = sevkiyatPlaniFisi.FisTarihi,
                SevkiyatPlaniKodu = sevkiyatPlaniFisi.SevkiyatPlaniKodu,
                Aciklama = sevkiyatPlaniFisi.Aciklama,
                TamamlayanId = sevkiyatPlaniFisi.TamamlayanId,
                TamamlamaTarihi = sevkiyatPlaniFisi.TamamlamaTarihi,
                SurucuId = sevkiyatPlaniFisi.SurucuId,
                SurucuTCNo = sevkiyatPlaniFisi.SurucuTCNo,
                SurucuAd = sevkiyatPlaniFisi.SurucuAd,
                SurucuSoyad = sevkiyatPlaniFisi.SurucuSoyad,
                Plaka = sevkiyatPlaniFisi.Plaka,
                DorseNo = sevkiyatPlaniFisi.DorseNo,
                TasiyiciId = sevkiyatPlaniFisi.TasiyiciId,
                TasiyiciKodu = sevkiyatPlaniFisi.TasiyiciKodu,
                AracIstiapHaddiTon = sevkiyatPlaniFisi.AracIstiapHaddiTon,
                AracIstiapHaddiM3 = sevkiyatPlaniFisi.AracIstiapHaddiM3,
                IsyeriNo = sevkiyatPlaniFisi.IsyeriNo,
                IsyeriAdi = sevkiyatPlaniFisi.IsyeriAdi,
                AmbarNo = sevkiyatPlaniFisi.AmbarNo,
                AmbarAdi = sevkiyatPlaniFisi.AmbarAdi,
                Malzemeler = malzemeRaporlari
            }
        };

        // Builds one material entry from all lines that share a product id. The main-unit total it
        // computes drives warehouse sufficiency, stock-location order, the supply text and the
        // second-unit quantity. Example: two lines planned at 10 and 5 in the main unit give a
        // total of 15.
        SevkiyatPlaniMalzemeRaporuMalzemeRM MalzemeRaporunuOlusturVeUrunIdileriniDondur(IGrouping<int, (SevkiyatPlaniFisiAltGrup Grup, SevkiyatPlaniFisSatiri Satir)> x)
        {
            // Multipliers are loaded per material and used twice: to convert each line to the main
            // unit and to pick the second unit's factor.
            var birimCarpanlari = firmContext.Services.Malzeme.MalzemeBirimCarpanlariniBul(x.Key);
            var birimBilgisi = BirinciVeIkinciBirimiBul(firmContext, x.Key, birimCarpanlari);

            var anaBirim = birimBilgisi.BirinciBirim;
            var ikinciBirim = birimBilgisi.IkinciBirim;
            var birimCarpani = birimBilgisi.BirimCarpani;

            // Each line is converted to the main unit before summing, so lines entered in
            // different units can be added together.
            var toplamHareketMiktariBirinciBirim = x.Sum(o => SevkiyatPlaniFisiService.AnaBirimPlanlamaMiktari(o.Satir, birimCarpanlari));

            // The full need is compared with each warehouse on its own, so `Yeterli` means that
            // one warehouse alone covers the whole total.
            var ambarlar = AmbarlariOncelikSirasiylaListele(
                firmaAmbarlari,
                ambarStoklari[x.Key],
                ambarOncelikleri,
                sevkiyatPlaniFisi.AmbarNo,
                toplamHareketMiktariBirinciBirim);

            // Supply warehouses are taken from the priority-ordered list, so their order carries
            // into stock-location sorting and the supply text.
            var tedarikAmbarlari = TedarikAmbarlariniSirala(ambarlar);

            var stokYerleri = _selnotia.StokYeriDb.StokYeriToplamMiktarlariniBul(
                sevkiyatPlaniFisi.ERPVeritabani,
                sevkiyatPlaniFisi.FirmaNo,
                sevkiyatPlaniFisi.DonemNo,
                x.Key,
                hedefBirimCarpan1: 1,
                hedefBirimCarpan2: 1,
                ambarNo: null,
                aktif: null);

            // Stock locations are sorted against the supply warehouse order, so locations in
            // warehouses outside that list fall to the end of their tie group.
            var siraliStokYerleri = StokYerleriniSirala(stokYerleri, tedarikAmbarlari, toplamHareketMiktariBirinciBirim);

            return new SevkiyatPlaniMalzemeRaporuMalzemeRM()
            {
                MalzemeId = x.Key,
                MalzemeKodu = x.First().Satir.Kod,
                MalzemeAciklama = x.First().Satir.Aciklama,
                MalzemeAciklama2 = x.First().Satir.Aciklama2,
                MalzemeAciklama3 = x.First().Satir.Aciklama3,
                BarkodNumarasi = barkodlar.TryGetValue(x.Key, out var barkodlarSatir) ? barkodlarSatir[0].BARCODE : string.Empty,
                Birim1 = anaBirim,
                ToplamPlanlamaMiktariBirim1 = toplamHareketMiktariBirinciBirim,
                Birim2 = ikinciBirim,
                Birim2Carpan1 = birimCarpani?.Carpan1 ?? 0,
                Birim2Carpan2 = birimCarpani?.Carpan2 ?? 0,
                ToplamPlanlamaMiktariBirim2 = birimCarpani?.AltBirimMiktariniHesapla(toplamHareketMiktariBirinciBirim) ?? 0,
                TedarikBilgisi = TedarikBilgisiOlustur(tedarikAmbarlari, siraliStokYerleri, toplamHareketMiktariBirinciBirim),
                Ambarlar = ambarlar,
                StokYerleri = siraliStokYerleri,
                Toplamlar = x.GroupBy(grup => grup.Satir.Birim)
                    .Select(grup => new SevkiyatPlaniMalzemeRaporuToplamRM()
                    {
                        Birim = grup.Key,
                        Miktar = grup.Sum(o => o.Satir.Miktar),
                        PlanlananMiktar = grup.Sum(o => o.Satir.PlanlamaMiktari),
                        SiparisMiktari = grup.Sum(o => o.Satir.SiparisMiktari)
                    })
                    .ToList(),
                Gruplar = x.Select(o => new SevkiyatPlaniMalzemeRaporuGrupRM()
                {
                    Id = o.Grup.Id,
                    FisId = o.Grup.FisId,
                    SiparisERPId = o.Grup.SiparisERPId,
                    SiparisNo = o.Grup.SiparisNo,
                    BelgeNo = o.Grup.BelgeNo,
                    KdvDahil = o.Grup.KdvDahil,
                    DovizTuruGenel = o.Grup.DovizTuruGenel,
                    DovizTuruSatirlar = o.Grup.DovizTuruSatirlar,
                    DovizTuru = o.Grup.DovizTuru,
                    DovizKuru = o.Grup.DovizKuru,
                    BrutTutar = o.Grup.BrutTutar,
                    ToplamEkIndirim = o.Grup.ToplamEkIndirim,
                    BrutTutarDoviz = o.Grup.BrutTutarDoviz,
                    ToplamIndirimDoviz = o.Grup.ToplamIndirimDoviz,
                    ToplamKdvDoviz = o.Grup.ToplamKdvDoviz,
                    NetTutarDoviz = o.Grup.NetTutarDoviz,
                    ToplamTutar = o.Grup.ToplamTutar,
                    ToplamIndirim = o.Grup.ToplamIndirim,
                    ToplamKdv = o.Grup.ToplamKdv,
                    NetTutar = o.Grup.NetTutar,
                    OzelKod = o.Grup.OzelKod,
                    CariId = o.Grup.CariId,
                    CariKod = o.Grup.CariKod,
                    CariUnvan = o.Grup.CariUnvan,
                    SevkiyatHesabiId = o.Grup.SevkiyatHesabiId,
                    SevkiyatHesabiKod = o.Grup.SevkiyatHesabiKod,
                    SevkiyatHesabiUnvan = o.Grup.SevkiyatHesabiUnvan,
                    SevkiyatAdresiId = o.Grup.SevkiyatAdresiId,
                    SevkiyatAdresiKod = o.Grup.SevkiyatAdresiKod,
                    SevkiyatAdresiAciklama = o.Grup.SevkiyatAdresiAciklama,
                    GenelAciklama1 = o.Grup.GenelAciklama1,
                    GenelAciklama2 = o.Grup.GenelAciklama2,
                    GenelAciklama3 = o.Grup.GenelAciklama3,
                    GenelAciklama4 = o.Grup.GenelAciklama4,
                    GenelAciklama5 = o.Grup.GenelAciklama5,
                    GenelAciklama6 = o.Grup.GenelAciklama6,
                    OdemeTahsilatPlaniId = o.Grup.OdemeTahsilatPlaniId,
                    OdemeTahsilatPlaniKodu = o.Grup.OdemeTahsilatPlaniKodu,
                    TicariIslemGrubuKodu = o.Grup.TicariIslemGrubuKodu,
                    SatisElemaniId = o.Grup.SatisElemaniId,
                    SatisElemaniKodu = o.Grup.SatisElemaniKodu,
                    Satirlar = o.Grup.Satirlar
                    .Where(satir => satir.Tur == SevkiyatPlaniFisSatiriTuru.Malzeme)
                    .Select(satir =>
                    {
                        // The item and its barcodes are queried for every line each time the
                        // sub-group is emitted, including repeats across materials.
                        var malzeme = firmContext.ITEMS.IdIleBul(satir.UrunId);

                        // This is the line's full barcode list with types, separate from the
                        // single `BarkodNumarasi` shown at material level.
                        var barkodlar = firmContext.UNITBARCODE.MalzemeIdIleBul(satir.UrunId)
                            .Select(b => new SevkiyatPlaniMalzemeRaporuSatirBarkodRM
                            {
                                Barkod = b.BARCODE,
                                BarkodTipi = b.TYP
                            }).ToList();

                        // `UreticiKodu` is empty when the item lookup returns null.
                        return new SevkiyatPlaniMalzemeRaporuSatirRM()
                        {
                            Id = satir.Id,
                            FisAltGrubuId = satir.FisAltGrubuId,
                            SiparisSatiriERPId = satir.SiparisSatiriERPId,
                            FisAltSatiri = satir.FisAltSatiri,
                            SiraNo = satir.SiraNo,
                            Tur = satir.Tur,
                            UrunId = satir.UrunId,
                            Kod = satir.Kod,
                            Aciklama = satir.Aciklama,
                            Aciklama2 = satir.Aciklama2,
                            Aciklama3 = satir.Aciklama3,
                            BirimSetiId = satir.BirimSetiId,
                            BirimId = satir.BirimId,
                            Birim = satir.Birim,
                            Carpan1 = satir.Carpan1,
                            Carpan2 = satir.Carpan2,
                            Izleme = satir.Izleme,
                            StokYeriTakibi = satir.StokYeriTakibi,
                            Varyantli = satir.Varyantli,
                            VaryantId = satir.VaryantId,
                            VaryantKodu = satir.VaryantKodu,
                            Miktar = satir.Miktar,
                            PlanlamaMiktari = satir.PlanlamaMiktari,
                            SiparisMiktari = satir.SiparisMiktari,
                            SevkEdilenMiktar = satir.SevkEdilenMiktar,
                            PlanlananAgirlik = satir.PlanlananAgirlik,
                            PlanlananHacim = satir.PlanlananHacim,
                            SevkEdilenHacim = satir.SevkEdilenHacim,
                            SevkEdilenAgirlik = satir.SevkEdilenAgirlik,
                            Oran = satir.Oran,
                            BirimFiyat = satir.BirimFiyat,
                            Tutar = satir.Tutar,
                            DovizTuru = satir.DovizTuru,
                            DovizKuru = satir.DovizKuru,
                            DovizKuruTarihi = satir.DovizKuruTarihi,
                            BirimFiyatDoviz = satir.BirimFiyatDoviz,
                            TutarDoviz = satir.TutarDoviz,
                            DagitilanMaliyetTutari = satir.DagitilanMaliyetTutari,
                            DagitilanIndirimTutari = satir.DagitilanIndirimTutari,
                            KdvOrani = satir.KdvOrani,
                            KdvMatrahi = satir.KdvMatrahi,
                            KdvMatrahiDoviz = satir.KdvMatrahiDoviz,
                            KdvTutari = satir.KdvTutari,
                            KdvTutariDoviz = satir.KdvTutariDoviz,
                            NetTutar = satir.NetTutar,
                            NetTutarDoviz = satir.NetTutarDoviz,
                            AmbarNo = satir.AmbarNo,
                            AmbarAdi = satir.AmbarAdi,
                            CikisIzlemeNumarasi = satir.CikisIzlemeNumarasi,
                            HareketOzelKodu = satir.HareketOzelKodu,
                            HareketOzelKodu2 = satir.HareketOzelKodu2,
                            SatirAciklamasi = satir.SatirAciklamasi,
                            SatisElemaniId = satir.SatisElemaniId,
                            SatisElemaniKodu = satir.SatisElemaniKodu,
                            Guid = satir.Guid,
                            UreticiKodu = malzeme?.PRODUCERCODE ?? string.Empty,
                            Barkodlar = barkodlar
                        };
                    })
                    .ToList()
                })
                .ToList()
            };
        }
    }

    /// <summary>
    /// Replaces the parameters from JSON; a following `GenerateReportData` call uses these values.
    /// </summary>
    public override void LoadParameters(string json)
    {
        Parametreler = ReportProviderUtils.ConvertJsonToParameters<SevkiyatPlaniMalzemeRaporuParametreler>(json);
    }

    /// <summary>
    /// Produces one entry per firm warehouse, with stock 0 where the view has no row. Warehouses
    /// with a priority come first in ascending order, the rest come last, and ties sort by
    /// warehouse number. Example: priorities {2:1, 5:3} over warehouses 1, 2, 5, 7 give the order
    /// 2, 5, 1, 7.
    /// </summary>
    private static List<SevkiyatPlaniMalzemeRaporuAmbarRM> AmbarlariOncelikSirasiylaListele(
        List<L_CAPIWHOUSE> firmaAmbarlari,
        IEnumerable<MalzemeAmbarStokMiktari> ambarStoklari,
        Dictionary<short, int> ambarOncelikleri,
        short fisAmbarNo,
        double ihtiyac)
    {
        // Throws if the stock view returns the same warehouse number twice for this material.
        var stokMiktarlari = ambarStoklari.ToDictionary(x => x.AmbarNo, x => x.FiiliStokMiktari);

        return firmaAmbarlari
            .Select(x =>
            {
                var miktar = stokMiktarlari.GetValueOrDefault(x.NR);

                return new SevkiyatPlaniMalzemeRaporuAmbarRM
                {
                    AmbarNo = x.NR,
                    AmbarAdi = x.NAME,
                    Oncelik = ambarOncelikleri.TryGetValue(x.NR, out var oncelik)
                        ? oncelik
                        : null,
                    FisAmbari = x.NR == fisAmbarNo,
                    Miktar = miktar,
                    Yeterli = miktar >= ihtiyac
                };
            })
            .OrderBy(x => x.Oncelik == null)
            .ThenBy(x => x.Oncelik)
            .ThenBy(x => x.AmbarNo)
            .ToList();
    }

    /// <summary>
    /// Keeps the slip's warehouse even when it has no stock and moves it to the front. The sort is
    /// stable, so the other warehouses keep their priority order. Example: 2, 5, 1 with slip
    /// warehouse 1 becomes 1, 2, 5.
    /// </summary>
    private static List<SevkiyatPlaniMalzemeRaporuAmbarRM> TedarikAmbarlariniSirala(
        List<SevkiyatPlaniMalzemeRaporuAmbarRM> oncelikSiraliAmbarlar)
    {
        return oncelikSiraliAmbarlar
            .Where(x => x.FisAmbari || x.Miktar > 0)
            .OrderByDescending(x => x.FisAmbari)
            .ToList();
    }

    /// <summary>
    /// Drops locations with a total of zero or less. The rest sort in this order: locations that
    /// alone cover the need first, then by `SiraNo`, then by the position of their warehouse in the
    /// supply list. Locations whose warehouse is not in that list rank after those whose warehouse
    /// is, through `int.MaxValue`.
    /// </summary>
    private static List<SevkiyatPlaniMalzemeRaporuStokYeriRM> StokYerleriniSirala(List<StokYeriToplamMiktar> stokYeriMiktarlari, List<SevkiyatPlaniMalzemeRaporuAmbarRM> siraliAmbarlar, double ihtiyac)
    {
        // Maps each warehouse number to its index in the supply order; the numbers come from the
        // firm's warehouse list.
        var ambarSiralari = siraliAmbarlar
            .Select((ambar, sira) => new { ambar.AmbarNo, sira })
            .ToDictionary(x => x.AmbarNo, x => x.sira);

        return stokYeriMiktarlari
            .Where(x => x.ToplamMiktar > 0)
            .OrderByDescending(x => x.ToplamMiktar >= ihtiyac)
            .ThenBy(x => x.SiraNo)
            .ThenBy(x => ambarSiralari.TryGetValue(x.AmbarNo, out var sira) ? sira : int.MaxValue)
            .Select(x => new SevkiyatPlaniMalzemeRaporuStokYeriRM
            {
                StokYeriId = x.Id,
                Kod = x.Kod,
                Aciklama = x.Aciklama,
                SiraNo = x.SiraNo,
                AmbarNo = x.AmbarNo,
                AmbarAdi = x.AmbarAdi,
                Miktar = x.ToplamMiktar,
                Yeterli = x.ToplamMiktar >= ihtiyac
            })
            .ToList();
    }

    /// <summary>
    /// Returns empty when nothing is needed. Otherwise it describes warehouse coverage, and when
    /// any stock location exists it appends a location part computed against the same full need.
    /// </summary>
    private static string TedarikBilgisiOlustur(
        List<SevkiyatPlaniMalzemeRaporuAmbarRM> ambarlar,
        List<SevkiyatPlaniMalzemeRaporuStokYeriRM> stokYerleri,
        double ihtiyac)
    {
        if (ihtiyac <= 0)
        {
            return string.Empty;
        }

        var tedarikBilgisi = KaynaklardanKarsila(ambarlar.Select(x => (x.AmbarAdi, x.Miktar)), ihtiyac);

        if (stokYerleri.Count > 0)
        {
            tedarikBilgisi += " / Stok Yeri: " + KaynaklardanKarsila(stokYerleri.Select(x => (x.Kod, x.Miktar)), ihtiyac);
        }

        return tedarikBilgisi;
    }

    /// <summary>
    /// Walks the sources in order and lists each one until the remaining need reaches zero, then
    /// appends any shortfall. Negative amounts are listed but count as zero, and a zero-stock slip
    /// warehouse at the front still appears. Example: need 15 with A:10, B:8, C:4 gives "A: 10, B:
    /// 8", and with A:10 alone it gives "A: 10, Eksik: 5".
    /// </summary>
    private static string KaynaklardanKarsila(IEnumerable<(string Kaynak, double Miktar)> kaynaklar, double ihtiyac)
    {
        var kullanilanlar = new List<string>();
        var kalanIhtiyac = ihtiyac;

        foreach (var kaynak in kaynaklar)
        {
            if (kalanIhtiyac <= 0)
            {
                break;
            }

            // The 0.### format shows at most three decimals and drops trailing zeros.
            kullanilanlar.Add($"{kaynak.Kaynak}: {kaynak.Miktar:0.###}");
            kalanIhtiyac -= Math.Max(kaynak.Miktar, 0);
        }

        if (kalanIhtiyac > 0)
        {
            kullanilanlar.Add($"Eksik: {kalanIhtiyac:0.###}");
        }

        return string.Join(", ", kullanilanlar);
    }

    /// <summary>
    /// Reads the material's unit-set lines in `LINENR` order. The main unit is the line flagged
    /// `MAINUNIT` 1, or else the first line. The second unit is the first other line, and its
    /// multiplier is matched by that line's `LOGICALREF`, so the multiplier may be null. With no
    /// unit lines, both codes are empty.
    /// </summary>
    private static (string BirinciBirim, string IkinciBirim, MalzemeBirimCarpani? BirimCarpani) BirinciVeIkinciBirimiBul(FirmContext firmContext, int malzemeId, List<MalzemeBirimCarpani> birimCarpanlari)
    {
        var birimSetSatirlari = firmContext.UNITSETL.MalzemeIdIleBul(malzemeId)
            .OrderBy(x => x.LINENR)
            .ToList();

        var anaBirim = birimSetSatirlari.FirstOrDefault(x => x.MAINUNIT == 1) ?? birimSetSatirlari.FirstOrDefault();

        if (anaBirim == null)
        {
            return (string.Empty, string.Empty, null);
        }

        var ikinciBirim = birimSetSatirlari.FirstOrDefault(x => x.LOGICALREF != anaBirim.LOGICALREF);

        if (ikinciBirim == null)
        {
            return (anaBirim.CODE, string.Empty, null);
        }

        var birimCarpani = birimCarpanlari.FirstOrDefault(x =>
            x.BirimId == ikinciBirim.LOGICALREF);

        return (anaBirim.CODE, ikinciBirim.CODE, birimCarpani);
    }
}
