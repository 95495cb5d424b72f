/*
 * Builds the data for a shipment-plan report grouped by customer. Given a shipment plan record id
 * from the parameters, it loads the record and enriches its material rows with barcodes, stock
 * locations, main units and unit multipliers taken from the ERP firm context. It then groups the
 * subgroups by customer, shipment address and shipment account. Each customer entry carries
 * per-unit totals, a per-material summary converted to main units, and its subgroups with their
 * rows. If the record references a route plan, customers are matched to its locations and ordered
 * by route sequence, and unmatched ones get a reason; loading order numbers are assigned last.
 * Parameters must be set, by the constructor default or LoadParameters, before GenerateReportData
 * runs.
 */
using SOLRETOR.Logo;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;
using SOLRETOR.SELNOTIA.Infrastructure.Services;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.SevkiyatPlaniCariRaporu;

/// <summary>
/// Report provider whose base supplies the _selnotia unit of work used for every database and
/// service lookup below.
/// </summary>
public class SevkiyatPlaniCariRaporuProvider : ReportProvider
{
    /// <summary>
    /// Holds the shipment plan record id. It starts as a default instance and is replaced by
    /// LoadParameters; GenerateReportData rejects it when it is null or when the id is not
    /// positive.
    /// </summary>
    public SevkiyatPlaniCariRaporuParametreler? Parametreler { get; set; }

    public override RaporTasarimiTuru DesignType => RaporTasarimiTuru.SevkiyatPlaniCari;
    public override string ReportName => "Sevkiyat Planı Cari Raporu";
    public override string ReportCategory => "Sevkiyat Planı > Cari Raporu";
    public override int ReportNo => 1001;

    public SevkiyatPlaniCariRaporuProvider(SELNOTIAUnitOfWork selnotia) : base(selnotia)
    {
        Parametreler = new SevkiyatPlaniCariRaporuParametreler();
    }

    public override object CreateEmptyReportData()
    {
        // Returns three generated report models without any database access, giving data of the
        // right shape when no real record is involved.
        return MockDataGenerator.CreateList<SevkiyatPlaniCariRaporuRM>(3);
    }

    /// <summary>
    /// Returns a single-element list holding the report model for one shipment plan record. Missing
    /// parameters, a non-positive id or an unknown record each throw InvalidOperationException
    /// instead of returning null.
    /// </summary>
    public override object? GenerateReportData()
    {
        if (Parametreler == null)
            throw new InvalidOperationException("Parametreler gereklidir");

        // Zero and negative ids are rejected before any database call.
        if (Parametreler.SevkiyatFisId <= 0)
            throw new InvalidOperationException("Sevkiyat fişi id gereklidir");

        // Every later step reads from this one record and its subgroups.
        var fis = _selnotia.SevkiyatPlaniFisiDb.IdIleBul(Parametreler.SevkiyatFisId);
        if (fis == null)
            throw new InvalidOperationException($"Sevkiyat planı fişi bulunamadı. Id: {Parametreler.SevkiyatFisId}");

        // Firm context for the record's ERP database and firm number. It serves unit sets, unit
        // multipliers, items and unit barcodes, while the bulk barcode and stock location lookups
        // go through the service context.
        var firmContext = _selnotia.GetERPContext(fis.ERPVeritabani).GetFirmContext(fis.FirmaNo);

        // Distinct ids of material-type rows across all subgroups; other row types are left out
        // everywhere in the report. Because the ids are distinct, the ToDictionary calls below
        // cannot hit a duplicate key. Every material row's UrunId is a key in them, so the indexer
        // lookups in the material summary cannot miss.
        var malzemeIdleri = fis.AltGruplar
            .SelectMany(grup => grup.Satirlar)
            .Where(satir => satir.Tur == SevkiyatPlaniFisSatiriTuru.Malzeme)
            .Select(satir => satir.UrunId)
            .Distinct()
            .ToList();

        // Bulk barcode lookup for all materials at once. A material missing from the result gets
        // an empty barcode list in the summary through GetValueOrDefault.
        var malzemeBarkodlari = _selnotia.ServiceContext.MalzemeService.MalzemelerinBarkodlariniBul(
            fis.ERPVeritabani,
            fis.FirmaNo,
            malzemeIdleri);

        // Stock location quantities limited to the record's period and its single warehouse,
        // reduced to a lookup from material id to stock location codes. A material with no entry
        // yields an empty sequence, so its joined StokYerleri text is empty. A material in
        // locations A1 and B2 becomes "A1, B2".
        var stokYerleri = _selnotia.ServiceContext.StokYeriService.MalzemeStokYeriMiktarlariniBul(
            fis.ERPVeritabani,
            fis.FirmaNo,
            fis.DonemNo,
            malzemeIdleri,
            [fis.AmbarNo])
            .ToLookup(x => x.MalzemeId, x => x.StokYeriKodu);

        // Unit multipliers for each material, passed to AnaBirimMiktari so that the material
        // summary quantities are expressed in the main unit.
        var birimCarpanlari = malzemeIdleri.ToDictionary(id => id, firmContext.Services.Malzeme.MalzemeBirimCarpanlariniBul);

        var anaBirimler = malzemeIdleri.ToDictionary(id => id, id =>
        {
            // Unit set lines are ordered by LINENR so the fallback below picks a predictable line.
            var unitsetler = firmContext.UNITSETL.MalzemeIdIleBul(id)
                .OrderBy(x => x.LINENR)
                .ToList();
            // Prefers the line flagged MAINUNIT == 1; if no line is flagged, the first line by
            // LINENR is used.
            var anaBirim = unitsetler.FirstOrDefault(x => x.MAINUNIT == 1) ?? unitsetler.FirstOrDefault();
            // A material with no unit set lines gets an empty main unit code instead of failing.
            return anaBirim?.CODE ?? string.Empty;
        });

        // Cari-sevkiyat kırılımında ara toplamlar ve malzeme özeti üret.
        var cariler = fis.AltGruplar
            .GroupBy(x => new
            {
                x.CariId,
                x.SevkiyatAdresiId,
                x.SevkiyatHesabiId
            })
            .Select(x => new SevkiyatPlaniCariRaporuCariRM
            {
                CariId = x.Key.CariId,
                CariKod = x.First().CariKod,
                CariUnvan = x.First().CariUnvan,
                SevkiyatHesabiId = x.Key.SevkiyatHesabiId,
                SevkiyatHesabiKod = x.First().SevkiyatHesabiKod,
                SevkiyatHesabiUnvan = x.First().SevkiyatHesabiUnvan,
                SevkiyatAdresiId = x.Key.SevkiyatAdresiId,
                SevkiyatAdresiKod = x.First().SevkiyatAdresiKod,
                SevkiyatAdresiAciklama = x.First().SevkiyatAdresiAciklama,
                RutPlaniEslesmemeNedeni = string.Empty,
                Toplamlar = x
                    .SelectMany(grup => grup.Satirlar)
                    .Where(satir => satir.Tur == SevkiyatPlaniFisSatiriTuru.Malzeme)
                    .GroupBy(satir => satir.Birim)
                    .Select(grup => new SevkiyatPlaniCariRaporuToplamRM
                    {
                        Birim = grup.Key,
                        Miktar = grup.Sum(s => s.Miktar),
                        PlanlananMiktar = grup.Sum(s => s.PlanlamaMiktari),
                        SiparisMiktari = grup.Sum(s => s.SiparisMiktari)
                    })
                    .ToList(),
                Malzemeler = x
                    .SelectMany(grup => grup.Satirlar)
                    .Where(satir => satir.Tur == SevkiyatPlaniFisSatiriTuru.Malzeme)
                    .GroupBy(satir => satir.UrunId)
                    .Select(grup => new SevkiyatPlaniCariRaporuMalzemeRM
                    {
                        MalzemeId = grup.Key,
                        MalzemeKodu = grup.First().Kod,
                        MalzemeAciklama = grup.First().Aciklama,
                        MalzemeAciklama2 = grup.First().Aciklama2,
                        MalzemeAciklama3 = grup.First().Aciklama3,
                        AnaBirim = anaBirimler[grup.Key],              // Planlanan mislimini ana birime cevirip raporladim 
                        Miktar = grup.Sum(s => SevkiyatPlaniFisiService.AnaBirimMiktari(s, s.Miktar, birimCarpanlari[grup.Key])),
                        PlanlananMiktar = grup.Sum(s => SevkiyatPlaniFisiService.AnaBirimMiktari(s, s.PlanlamaMiktari, birimCarpanlari[grup.Key])),
                        SiparisMiktari = grup.Sum(s => SevkiyatPlaniFisiService.AnaBirimMiktari(s, s.SiparisMiktari, birimCarpanlari[grup.Key])),
                        StokYerleri = string.Join(", ", stokYerleri[grup.Key]),
                        Barkodlar = (malzemeBarkodlari.GetValueOrDefault(grup.Key) ?? [])
                            .Select(b => new SevkiyatPlaniCariRaporuSatirBarkodRM
                            {
                                Barkod = b.BARCODE,
                                BarkodTipi = b.TYP
                            })
                            .ToList()
                    })
                    .OrderBy(m => m.MalzemeKodu)
                    .ToList(),
                Gruplar = x.Select(group => new SevkiyatPlaniCariRaporuGrupRM
                {
                    Id = group.Id,
                    FisId = group.FisId,
                    SiparisERPId = group.SiparisERPId,
                    SiparisNo = group.SiparisNo,
                    BelgeNo = group.BelgeNo,
                    KdvDahil = group.KdvDahil,
                    DovizTuruGenel = group.DovizTuruGenel,
                    DovizTuruSatirlar = group.DovizTuruSatirlar,
                    DovizTuru = group.DovizTuru,
                    DovizKuru = group.DovizKuru,
                    BrutTutar = group.BrutTutar,
                    ToplamEkIndirim = group.ToplamEkIndirim,
                    BrutTutarDoviz = group.BrutTutarDoviz,
                    ToplamIndirimDoviz = group.ToplamIndirimDoviz,
                    ToplamKdvDoviz = group.ToplamKdvDoviz,
                    NetTutarDoviz = group.NetTutarDoviz,
                    ToplamTutar = group.ToplamTutar,
                    ToplamIndirim = group.ToplamIndirim,
                    ToplamKdv = group.ToplamKdv,
                    NetTutar = group.NetTutar,
                    OzelKod = group.OzelKod,
                    CariId = group.CariId,
                    CariKod = group.CariKod,
                    CariUnvan = group.CariUnvan,
                    SevkiyatHesabiId = group.SevkiyatHesabiId,
                    SevkiyatHesabiKod = group.SevkiyatHesabiKod,
                    SevkiyatHesabiUnvan = group.SevkiyatHesabiUnvan,
                    SevkiyatAdresiId = group.SevkiyatAdresiId,
                    SevkiyatAdresiKod = group.SevkiyatAdresiKod,
                    SevkiyatAdresiAciklama = group.SevkiyatAdresiAciklama,
                    GenelAciklama1 = group.GenelAciklama1,
                    GenelAciklama2 = group.GenelAciklama2,
                    GenelAciklama3 = group.GenelAciklama3,
                    GenelAciklama4 = group.GenelAciklama4,
                    GenelAciklama5 = group.GenelAciklama5,
                    GenelAciklama6 = group.GenelAciklama6,
                    OdemeTahsilatPlaniId = group.OdemeTahsilatPlaniId,
                    OdemeTahsilatPlaniKodu = group.OdemeTahsilatPlaniKodu,
                    TicariIslemGrubuKodu = group.TicariIslemGrubuKodu,
                    SatisElemaniId = group.SatisElemaniId,
                    SatisElemaniKodu = group.SatisElemaniKodu,
                    Satirlar = group.Satirlar
                        .Where(satir => satir.Tur == SevkiyatPlaniFisSatiriTuru.Malzeme)
                        .Select(satir =>
                        {
                            // Item and unit barcode lookups run once per row here, not through the
                            // bulk maps built above. An item that is not found leaves UreticiKodu
                            // empty.
                            var urun = firmContext.ITEMS.IdIleBul(satir.UrunId);
                            var barkodlar = firmContext.UNITBARCODE.MalzemeIdIleBul(satir.UrunId);

                            return new SevkiyatPlaniCariRaporuSatirRM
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
                                UreticiKodu = urun?.PRODUCERCODE ?? string.Empty,
                                Barkodlar = barkodlar
                                    .Select(b => new SevkiyatPlaniCariRaporuSatirBarkodRM
                                    {
                                        Barkod = b.BARCODE,
                                        BarkodTipi = b.TYP
                                    })
                                    .ToList()
                            };
                        })
                        .ToList()
                }).ToList()
            })
            .ToList();

        // The route plan is loaded only when the record references one. A null plan leaves the
        // customers in grouping order.
        RutPlani? rutPlani = fis.RutPlaniId.HasValue
            ? _selnotia.RutPlaniDb.IdIleBul(fis.ERPVeritabani, fis.FirmaNo, fis.RutPlaniId.Value)
            : null;

        // Must run after the customer list is built, because it fills the route plan fields and
        // YuklemeSirasi on those objects and returns the reordered list.
        cariler = RutPlaniSirasinaGoreDiz(cariler, rutPlani);

        // Birden fazla satir olusabilir diye list dondurduk 
        return new List<SevkiyatPlaniCariRaporuRM>
        {
            new()
            {
                // Header fields are copied straight from the record. The route plan fields fall
                // back to null and empty strings when no plan was loaded.
                Id = fis.Id,
                ERPVeritabani = fis.ERPVeritabani,
                FirmaNo = fis.FirmaNo,
                DonemNo = fis.DonemNo,
                Durum = fis.Durum,
                CikisDurumu = fis.CikisDurumu,
                MalCikisFisleriOlusturuldu = fis.MalCikisFisleriOlusturuldu,
                FisTarihi = fis.FisTarihi,
                SevkiyatPlaniKodu = fis.SevkiyatPlaniKodu,
                Aciklama = fis.Aciklama,
                TamamlayanId = fis.TamamlayanId,
                TamamlamaTarihi = fis.TamamlamaTarihi,
                SurucuId = fis.SurucuId,
                SurucuTCNo = fis.SurucuTCNo,
                SurucuAd = fis.SurucuAd,
                SurucuSoyad = fis.SurucuSoyad,
                Plaka = fis.Plaka,
                DorseNo = fis.DorseNo,
                TasiyiciId = fis.TasiyiciId,
                TasiyiciKodu = fis.TasiyiciKodu,
                AracIstiapHaddiTon = fis.AracIstiapHaddiTon,
                AracIstiapHaddiM3 = fis.AracIstiapHaddiM3,
                IsyeriNo = fis.IsyeriNo,
                IsyeriAdi = fis.IsyeriAdi,
                AmbarNo = fis.AmbarNo,
                AmbarAdi = fis.AmbarAdi,
                RutPlaniId = rutPlani?.Id,
                RutPlaniKodu = rutPlani?.PlanKodu ?? string.Empty,
                RutPlaniAciklamasi = rutPlani?.PlanAciklamasi ?? string.Empty,
                Cariler = cariler
            }
        };
    }

    public override void LoadParameters(string json)
    {
        // Replaces the parameters wholesale from JSON. If this leaves them null,
        // GenerateReportData throws before querying.
        Parametreler = ReportProviderUtils.ConvertJsonToParameters<SevkiyatPlaniCariRaporuParametreler>(json);
    }

    /// <summary>
    /// Sets the route plan fields on each customer in place, then assigns a 1-based YuklemeSirasi
    /// in final order. Without a route plan only the numbering happens, so the order follows the
    /// GroupBy order of the subgroups.
    /// </summary>
    private static List<SevkiyatPlaniCariRaporuCariRM> RutPlaniSirasinaGoreDiz(
        List<SevkiyatPlaniCariRaporuCariRM> cariler,
        RutPlani? rutPlani)
    {
        if (rutPlani != null)
        {
            foreach (var cari in cariler)
            {
                var lokasyon = LokasyonuBul(cari, rutPlani);
                // Unmatched customers keep a null RutPlaniSiraNo and get an explanatory reason.
                // Matched ones get an empty reason, which overwrites the empty value set during
                // grouping.
                cari.RutPlanindaBulunuyor = lokasyon != null;
                cari.RutPlaniSiraNo = lokasyon?.SiraNo;
                cari.RutPlaniEslesmemeNedeni = lokasyon == null
                    ? EslesmemeNedeni(cari, rutPlani)
                    : string.Empty;
            }

            // Rut planında olan carileri önce plan sırasına göre, rut planında olmayanları sonra cari koduna göre diz.
            // Böylece rut planı dışındaki kayıtlar liste sonuna toplanır.
            cariler = cariler
                .Where(x => x.RutPlanindaBulunuyor)
                .OrderBy(x => x.RutPlaniSiraNo)
                .ThenBy(x => x.CariKod)
                .Concat(cariler
                    .Where(x => !x.RutPlanindaBulunuyor)
                    .OrderBy(x => x.CariKod)
                    .ThenBy(x => x.SevkiyatAdresiKod))
                .ToList();
        }

        // Numbering runs on both paths. For example, customer B at route sequence 1, A at sequence
        // 2 and C outside the plan end up numbered B=1, A=2, C=3.
        var sira = 1;
        foreach (var cari in cariler)
        {
            cari.YuklemeSirasi = sira++;
        }

        return cariler;
    }

    /// <summary>
    /// Finds the route location for a customer entry, or returns null. The candidates are that
    /// customer's locations ordered by SiraNo, so when several qualify the lowest sequence wins.
    /// </summary>
    private static RutPlaniLokasyon? LokasyonuBul(
        SevkiyatPlaniCariRaporuCariRM cari,
        RutPlani rutPlani)
    {
        var lokasyonlar = rutPlani.Lokasyonlar
            .Where(x => x.CariId == cari.CariId)
            .OrderBy(x => x.SiraNo)
            .ToList();

        // A positive shipment address id first looks for a location with the same address. Null,
        // zero or negative ids skip this step.
        if (cari.SevkiyatAdresiId is > 0)
        {
            // Aynı carinin rut planında birden fazla lokasyonu varsa sevkiyat adresine göre doğru satırı seç.
            var adresiUyanLokasyon = lokasyonlar.FirstOrDefault(x => x.SevkiyatAdresiId == cari.SevkiyatAdresiId);
            if (adresiUyanLokasyon != null)
            {
                return adresiUyanLokasyon;
            }
        }

        // The fallback is the customer's earliest location with no address, which also covers an
        // address that has no location of its own. For example, address 7 with locations for
        // address 5 and for no address returns the address-less one; with only address 5 defined
        // it returns null.
        return lokasyonlar.FirstOrDefault(x => x.SevkiyatAdresiId == null);
    }

    /// <summary>
    /// Builds the mismatch text for a customer that LokasyonuBul could not place. It tells three
    /// cases apart, in the order they are checked below.
    /// </summary>
    private static string EslesmemeNedeni(
        SevkiyatPlaniCariRaporuCariRM cari,
        RutPlani rutPlani)
    {
        var carininLokasyonlari = rutPlani.Lokasyonlar
            .Where(x => x.CariId == cari.CariId)
            .OrderBy(x => x.SiraNo)
            .ToList();

        // The customer id has no location in the plan at all.
        if (carininLokasyonlari.Count == 0)
        {
            return "Cari rut planında bulunmuyor.";
        }

        // Distinct address codes of the customer's locations, in route sequence order, listed in
        // both remaining messages.
        var rutPlanindakiAdresler = string.Join(
            ", ",
            carininLokasyonlari
                .Select(x => x.SevkiyatAdresiKod)
                .Distinct());

        // Uses the same null-or-non-positive rule as LokasyonuBul. Here the plan can only hold
        // address-specific locations for this customer, because an address-less one would have
        // matched.
        if (cari.SevkiyatAdresiId is null or <= 0)
        {
            return $"Cari rut planında sevkiyat adresi ile tanımlı ({rutPlanindakiAdresler}), ancak sevkiyat planında sevkiyat adresi seçilmemiş.";
        }

        // Remaining case: an address is chosen, but the plan has neither that address nor an
        // address-less location for this customer.
        return $"Sevkiyat planındaki '{cari.SevkiyatAdresiKod}' sevkiyat adresi rut planında bu cari için tanımlı değil. " +
               $"Rut planındaki sevkiyat adresleri: {rutPlanindakiAdresler}.";
    }
}
