/*
 * Builds stock-location report rows for the materials on one voucher. GenerateReportData validates
 * Parametreler, and HareketleriAl then picks a loader by voucher kind. The loader takes either the
 * voucher object held in the parameters or one loaded by id. Every loader sends its lines through
 * SonucaSatirEkle into one MalzemeStokYeriRaporuHareketSonuc, which gathers the rows plus
 * id-to-name lookups for materials, units and warehouses. The rows are then grouped per material
 * and warehouse, and each group gets its unit totals, its first stocked location from StokYeriDb
 * and its material's barcodes. The finished list is sorted by material code.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.MalzemeStokYeriRaporlari;

public class MalzemeStokYeriRaporuProvider(SELNOTIAUnitOfWork selnotia) : ReportProvider(selnotia)
{
    /// <summary>
    /// Starts as an empty instance so the property is not null before LoadParameters replaces it.
    /// The property is publicly settable and LoadParameters assigns whatever the converter returns,
    /// so GenerateReportData still checks it for null.
    /// </summary>
    public MalzemeStokYeriRaporuFisParametreler Parametreler { get; set; } = new MalzemeStokYeriRaporuFisParametreler();

    public override RaporTasarimiTuru DesignType => RaporTasarimiTuru.MalzemeStokYeriRaporu;
    public override string ReportName => "Malzeme Stok Yeri Raporu";

    public override string ReportCategory => "Malzeme Stok Yeri";
    public override int ReportNo => 0;

    /// <summary>
    /// Sample data for design time: it asks MockDataGenerator for a list with count 3 and does not
    /// read Parametreler.
    /// </summary>
    public override object CreateEmptyReportData() => MockDataGenerator.CreateList<MalzemeStokYeriRaporuRM>(3);

    public override object GenerateReportData()
    {
        if (Parametreler is null)
        {
            throw new InvalidOperationException("Parametreler gereklidir");
        }

        // Validation runs before any voucher is loaded, so invalid parameters fail before any
        // database access made by the loaders.
        Parametreler.Validate();

        var sonuclar = new List<MalzemeStokYeriRaporuRM>();
        // Every voucher kind ends up in the same shape here. Satirlar holds one entry per voucher
        // line per warehouse it touches, so a transfer line gives two entries.
        var hareketSonuc = HareketleriAl(Parametreler);
        var satirlar = hareketSonuc.Satirlar;
        // An empty voucher returns an empty list and skips the barcode and stock-location lookups.
        // So does a preparation or loading voucher whose lines have no linked goods-issue line.
        if (!satirlar.Any())
        {
            return sonuclar;
        }

        // Makes one barcode call covering every material id in the rows, using the voucher's
        // database and company. The result is read below by material id with GetValueOrDefault, so
        // a material with no barcodes yields null, and BarkodlariOlustur turns that null into an
        // empty list.
        var barkodlar = _selnotia.ServiceContext.MalzemeService
            .MalzemelerinBarkodlariniBul(
                hareketSonuc.ERPVeritabani,
                hareketSonuc.FirmaNo,
                satirlar.Select(x => x.MalzemeId));

        // Makes one report row per material and warehouse pair. For example, three lines of
        // material 7 in warehouse 0 and one line in warehouse 2 give two groups. GroupBy keeps the
        // order in which each pair first appears.
        var gruplar = satirlar.GroupBy(x => new { x.MalzemeId, x.AmbarNo });

        foreach (var grup in gruplar)
        {
            var malzemeId = grup.Key.MalzemeId;
            var ambarNo = grup.Key.AmbarNo;
            // Each row added through SonucaSatirEkle also registers its material id. This lookup
            // therefore finds the code and description of the first row seen for that id.
            var malzeme = hareketSonuc.Malzemeler.GetValueOrDefault(malzemeId);
            // Sums quantities per unit within the group and drops units whose total is zero or
            // negative. The remaining totals are sorted by unit code and joined as "quantity code"
            // pairs. Example: lines of 5 KG, 3 KG and 2 AD give "2 AD, 8 KG". If every total is
            // non-positive, the string is empty.
            var birimlerVeToplamMiktarlar = string.Join(", ", grup
                .GroupBy(x => x.BirimId)
                .Select(bg => new
                {
                    BirimKodu = hareketSonuc.Birimler.GetValueOrDefault(bg.Key) ?? string.Empty,
                    ToplamMiktar = bg.Sum(x => x.Miktar)
                })
                .Where(x => x.ToplamMiktar > 0)
                .OrderBy(x => x.BirimKodu)
                .Select(x => $"{x.ToplamMiktar} {x.BirimKodu}"));

            // Runs one query per group, for this material in this warehouse, with both target-unit
            // multipliers set to 1 and aktif passed as null. Of the returned locations, only the
            // one with positive stock and the smallest SiraNo is kept. If no location has positive
            // stock the result is null, and the row then gets a null id and SiraNo, empty texts
            // and zero quantities.
            StokYeriToplamMiktar stokYeriMiktari = _selnotia.StokYeriDb.StokYeriToplamMiktarlariniBul(
                    hareketSonuc.ERPVeritabani,
                    hareketSonuc.FirmaNo,
                    hareketSonuc.DonemNo,
                    malzemeId,
                    hedefBirimCarpan1: 1,
                    hedefBirimCarpan2: 1,
                    ambarNo: ambarNo,
                    aktif: null)
                .Where(x => x.ToplamMiktar > 0)
                .OrderBy(x => x.SiraNo)
                .FirstOrDefault();

            sonuclar.Add(new MalzemeStokYeriRaporuRM
            {
                MalzemeId = malzemeId,
                MalzemeKodu = malzeme.Kod,
                MalzemeAciklamasi = malzeme.Aciklama,
                AmbarNo = ambarNo,
                AmbarAdi = hareketSonuc.Ambarlar.GetValueOrDefault(ambarNo) ?? string.Empty,
                StokYeriId = stokYeriMiktari?.Id,
                StokYeriKodu = stokYeriMiktari?.Kod ?? string.Empty,
                StokYeriAciklamasi = stokYeriMiktari?.Aciklama ?? string.Empty,
                SiraNo = stokYeriMiktari?.SiraNo,
                GirisMiktari = stokYeriMiktari?.ToplamGirisMiktari ?? 0,
                CikisMiktari = stokYeriMiktari?.ToplamCikisMiktari ?? 0,
                KalanMiktar = stokYeriMiktari?.ToplamMiktar ?? 0,
                BirimlerVeToplamMiktarlar = birimlerVeToplamMiktarlar,
                Barkodlar = BarkodlariOlustur(barkodlar.GetValueOrDefault(malzemeId))
            });
        }

        // The final order is by material code only. OrderBy is stable, so the warehouse rows of
        // one material stay in the order their groups were formed.
        return sonuclar.OrderBy(x => x.MalzemeKodu).ToList();
    }

    /// <summary>
    /// Replaces Parametreler with the object parsed from JSON. Nothing is validated until
    /// GenerateReportData runs.
    /// </summary>
    public override void LoadParameters(string json)
    {
        Parametreler = ReportProviderUtils.ConvertJsonToParameters<MalzemeStokYeriRaporuFisParametreler>(json);
    }

    /// <summary>
    /// Each voucher kind has two cases. The ...Fisi case maps the voucher object already stored in
    /// the parameters. The ...Referansi case loads the voucher by id and then runs the same
    /// mapping. The Referansi cases need the id to be set, because Value on a null id throws
    /// InvalidOperationException. Any other Tur value throws with the type in the message.
    /// </summary>
    private MalzemeStokYeriRaporuHareketSonuc HareketleriAl(MalzemeStokYeriRaporuFisParametreler parametreler)
    {
        switch (parametreler.Tur)
        {
            case MalzemeStokYeriRaporuFisTuru.DepoTransferFisi:
                return DepoTransferFisindenSatirlariAl(parametreler.DepoTransferFisi);
            case MalzemeStokYeriRaporuFisTuru.DepoTransferFisReferansi:
                return DepoTransferFisReferansindanSatirlariAl(parametreler.DepoTransferFisReferansiId!.Value);

            case MalzemeStokYeriRaporuFisTuru.MalKabulFisi:
                return MalKabulFisindenSatirlariAl(parametreler.MalKabulFisi);
            case MalzemeStokYeriRaporuFisTuru.MalKabulFisReferansi:
                return MalKabulFisReferansindanSatirlariAl(parametreler.MalKabulFisReferansiId!.Value);

            case MalzemeStokYeriRaporuFisTuru.SevkiyatPlaniFisi:
                return SevkiyatPlaniFisindenSatirlariAl(parametreler.SevkiyatPlaniFisi);
            case MalzemeStokYeriRaporuFisTuru.SevkiyatPlaniFisReferansi:
                return SevkiyatPlaniFisReferansindanSatirlariAl(parametreler.SevkiyatPlaniFisReferansiId!.Value);

            case MalzemeStokYeriRaporuFisTuru.MalCikisFisi:
                return MalCikisFisindenSatirlariAl(parametreler.MalCikisFisi);
            case MalzemeStokYeriRaporuFisTuru.MalCikisFisReferansi:
                return MalCikisFisReferansindanSatirlariAl(parametreler.MalCikisFisReferansiId!.Value);

            case MalzemeStokYeriRaporuFisTuru.MalCikisHazirlikFisi:
                return MalCikisHazirlikFisindenSatirlariAl(parametreler.MalCikisHazirlikFisi);
            case MalzemeStokYeriRaporuFisTuru.MalCikisHazirlikFisReferansi:
                return MalCikisHazirlikFisReferansindanSatirlariAl(parametreler.MalCikisHazirlikFisReferansiId!.Value);

            case MalzemeStokYeriRaporuFisTuru.MalCikisYuklemeFisi:
                return MalCikisYuklemeFisindenSatirlariAl(parametreler.MalCikisYuklemeFisi);
            case MalzemeStokYeriRaporuFisTuru.MalCikisYuklemeFisReferansi:
                return MalCikisYuklemeFisReferansindanSatirlariAl(parametreler.MalCikisYuklemeFisReferansiId!.Value);

            case MalzemeStokYeriRaporuFisTuru.SatisIadeFisi:
                return SatisIadeFisindenSatirlariAl(parametreler.SatisIadeFisi);
            case MalzemeStokYeriRaporuFisTuru.SatisIadeFisReferansi:
                return SatisIadeFisReferansindanSatirlariAl(parametreler.SatisIadeFisReferansiId!.Value);

            case MalzemeStokYeriRaporuFisTuru.SatinAlmaIadeFisi:
                return SatinAlmaIadeFisindenSatirlariAl(parametreler.SatinAlmaIadeFisi);
            case MalzemeStokYeriRaporuFisTuru.SatinAlmaIadeFisReferansi:
                return SatinAlmaIadeFisReferansindanSatirlariAl(parametreler.SatinAlmaIadeFisReferansiId!.Value);

            default:
                throw new InvalidOperationException($"Desteklenmeyen rapor türü: {parametreler.Tur}");
        }
    }

    /// <summary>
    /// Goods-issue lines use their planned quantity, PlanlamaMiktari, as the row quantity.
    /// </summary>
    private MalzemeStokYeriRaporuHareketSonuc MalCikisFisindenSatirlariAl(MalCikisFisi fis)
    {
        // The ERP database, company and period come from the voucher itself, not from
        // Parametreler, and they drive the later barcode and stock-location lookups.
        var sonuc = HareketSonucOlustur(fis.ERPVeritabani, fis.FirmaNo, fis.DonemNo);
        foreach (var satir in fis.Satirlar)
        {
            SonucaSatirEkle(sonuc, new MalzemeStokYeriRaporuMalzemeSatiri
            {
                MalzemeId = satir.UrunId,
                MalzemeKodu = satir.Kod,
                MalzemeAciklamasi = satir.Aciklama,
                BirimId = satir.BirimId,
                Birim = satir.Birim,
                AmbarNo = satir.AmbarNo,
                AmbarAdi = satir.AmbarAdi,
                Miktar = satir.PlanlamaMiktari
            });
        }
        return sonuc;
    }

    /// <summary>
    /// Throws with the id when no voucher is found. Otherwise the result is the same as passing the
    /// loaded voucher directly.
    /// </summary>
    private MalzemeStokYeriRaporuHareketSonuc MalCikisFisReferansindanSatirlariAl(int fisId)
    {
        var fis = _selnotia.MalCikisFisiDb.IdIleBul(fisId)
                  ?? throw new InvalidOperationException($"Mal Çıkış Fişi bulunamadı. Id: {fisId}");
        return MalCikisFisindenSatirlariAl(fis);
    }

    /// <summary>
    /// Goods-receipt lines use their own Miktar as the row quantity.
    /// </summary>
    private MalzemeStokYeriRaporuHareketSonuc MalKabulFisindenSatirlariAl(MalKabulFisi fis)
    {
        var sonuc = HareketSonucOlustur(fis.ERPVeritabani, fis.FirmaNo, fis.DonemNo);
        foreach (var satir in fis.Satirlar)
        {
            SonucaSatirEkle(sonuc, new MalzemeStokYeriRaporuMalzemeSatiri
            {
                MalzemeId = satir.UrunId,
                MalzemeKodu = satir.Kod,
                MalzemeAciklamasi = satir.Aciklama,
                BirimId = satir.BirimId,
                Birim = satir.Birim,
                AmbarNo = satir.AmbarNo,
                AmbarAdi = satir.AmbarAdi,
                Miktar = satir.Miktar
            });
        }

        return sonuc;
    }

    /// <summary>
    /// Loads the goods-receipt voucher by id and throws with the id when it is missing.
    /// </summary>
    private MalzemeStokYeriRaporuHareketSonuc MalKabulFisReferansindanSatirlariAl(int fisId)
    {
        var fis = _selnotia.MalKabulFisiDb.IdIleBul(fisId) ??
                  throw new InvalidOperationException($"Mal Kabul Fişi bulunamadı. Id: {fisId}");

        return MalKabulFisindenSatirlariAl(fis);
    }

    /// <summary>
    /// Records each transfer line twice with the same quantity: once under the issuing warehouse
    /// (CikisAmbarNo) and once under the receiving warehouse (GirisAmbarNo). Both warehouses
    /// therefore get a report row. Example: moving 10 units from warehouse 1 to warehouse 3 adds 10
    /// to group (material, 1) and 10 to group (material, 3).
    /// </summary>
    private MalzemeStokYeriRaporuHareketSonuc DepoTransferFisindenSatirlariAl(DepoTransferFisi fis)
    {
        var sonuc = HareketSonucOlustur(fis.ERPVeritabani, fis.FirmaNo, fis.DonemNo);
        foreach (var satir in fis.Satirlar)
        {
            SonucaSatirEkle(sonuc, new MalzemeStokYeriRaporuMalzemeSatiri
            {
                MalzemeId = satir.MalzemeId,
                MalzemeKodu = satir.MalzemeKodu,
                MalzemeAciklamasi = satir.MalzemeAciklamasi,
                BirimId = satir.BirimId,
                Birim = satir.Birim,
                AmbarNo = satir.CikisAmbarNo,
                AmbarAdi = satir.CikisAmbarAdi,
                Miktar = satir.Miktar
            });
            SonucaSatirEkle(sonuc, new MalzemeStokYeriRaporuMalzemeSatiri
            {
                MalzemeId = satir.MalzemeId,
                MalzemeKodu = satir.MalzemeKodu,
                MalzemeAciklamasi = satir.MalzemeAciklamasi,
                BirimId = satir.BirimId,
                Birim = satir.Birim,
                AmbarNo = satir.GirisAmbarNo,
                AmbarAdi = satir.GirisAmbarAdi,
                Miktar = satir.Miktar
            });
        }

        return sonuc;
    }

    private MalzemeStokYeriRaporuHareketSonuc DepoTransferFisReferansindanSatirlariAl(int fisId)
    {
        var fis = _selnotia.DepoTransferFisiDb.IdIleBul(fisId) ??
                  throw new InvalidOperationException($"Depo Transfer Fişi bulunamadı. Id: {fisId}");

        return DepoTransferFisindenSatirlariAl(fis);
    }

    /// <summary>
    /// Sales-return lines map field for field like goods-receipt lines, using Miktar as the
    /// quantity.
    /// </summary>
    private MalzemeStokYeriRaporuHareketSonuc SatisIadeFisindenSatirlariAl(SatisIadeFisi fis)
    {
        var sonuc = HareketSonucOlustur(fis.ERPVeritabani, fis.FirmaNo, fis.DonemNo);
        foreach (var satir in fis.Satirlar)
        {
            SonucaSatirEkle(sonuc, new MalzemeStokYeriRaporuMalzemeSatiri
            {
                MalzemeId = satir.UrunId,
                MalzemeKodu = satir.Kod,
                MalzemeAciklamasi = satir.Aciklama,
                BirimId = satir.BirimId,
                Birim = satir.Birim,
                AmbarNo = satir.AmbarNo,
                AmbarAdi = satir.AmbarAdi,
                Miktar = satir.Miktar
            });
        }

        return sonuc;
    }

    private MalzemeStokYeriRaporuHareketSonuc SatisIadeFisReferansindanSatirlariAl(int fisId)
    {
        var fis = _selnotia.SatisIadeFisiDb.IdIleBul(fisId) ??
                  throw new InvalidOperationException($"Satış İade Fişi bulunamadı. Id: {fisId}");

        return SatisIadeFisindenSatirlariAl(fis);
    }

    /// <summary>
    /// Purchase-return lines use the same mapping as sales returns, with Miktar as the quantity.
    /// </summary>
    private MalzemeStokYeriRaporuHareketSonuc SatinAlmaIadeFisindenSatirlariAl(SatinAlmaIadeFisi fis)
    {
        var sonuc = HareketSonucOlustur(fis.ERPVeritabani, fis.FirmaNo, fis.DonemNo);
        foreach (var satir in fis.Satirlar)
        {
            SonucaSatirEkle(sonuc, new MalzemeStokYeriRaporuMalzemeSatiri
            {
                MalzemeId = satir.UrunId,
                MalzemeKodu = satir.Kod,
                MalzemeAciklamasi = satir.Aciklama,
                BirimId = satir.BirimId,
                Birim = satir.Birim,
                AmbarNo = satir.AmbarNo,
                AmbarAdi = satir.AmbarAdi,
                Miktar = satir.Miktar
            });
        }

        return sonuc;
    }

    private MalzemeStokYeriRaporuHareketSonuc SatinAlmaIadeFisReferansindanSatirlariAl(int fisId)
    {
        var fis = _selnotia.SatinAlmaIadeFisiDb.IdIleBul(fisId) ??
                  throw new InvalidOperationException($"Satınalma İade Fişi bulunamadı. Id: {fisId}");

        return SatinAlmaIadeFisindenSatirlariAl(fis);
    }

    /// <summary>
    /// Shipment plans keep their lines inside AltGruplar. All sub-groups are flattened into one row
    /// list, and each line contributes its ordered quantity, SiparisMiktari.
    /// </summary>
    private MalzemeStokYeriRaporuHareketSonuc SevkiyatPlaniFisindenSatirlariAl(SevkiyatPlaniFisi fis)
    {
        var sonuc = HareketSonucOlustur(fis.ERPVeritabani, fis.FirmaNo, fis.DonemNo);
        foreach (var altGrup in fis.AltGruplar)
        {
            foreach (var satir in altGrup.Satirlar)
            {
                SonucaSatirEkle(sonuc, new MalzemeStokYeriRaporuMalzemeSatiri
                {
                    MalzemeId = satir.UrunId,
                    MalzemeKodu = satir.Kod,
                    MalzemeAciklamasi = satir.Aciklama,
                    BirimId = satir.BirimId,
                    Birim = satir.Birim,
                    AmbarNo = satir.AmbarNo,
                    AmbarAdi = satir.AmbarAdi,
                    Miktar = satir.SiparisMiktari
                });
            }
        }

        return sonuc;
    }

    private MalzemeStokYeriRaporuHareketSonuc SevkiyatPlaniFisReferansindanSatirlariAl(int fisId)
    {
        var fis = _selnotia.SevkiyatPlaniFisiDb.IdIleBul(fisId) ??
                  throw new InvalidOperationException($"Sevkiyat Planı Fişi bulunamadı. Id: {fisId}");

        return SevkiyatPlaniFisindenSatirlariAl(fis);
    }

    /// <summary>
    /// Preparation lines are read through their linked goods-issue line, which supplies the
    /// material, unit, warehouse and planned quantity. Lines with no linked goods-issue line are
    /// skipped and add nothing.
    /// </summary>
    private MalzemeStokYeriRaporuHareketSonuc MalCikisHazirlikFisindenSatirlariAl(MalCikisHazirlikFisi fis)
    {
        var sonuc = HareketSonucOlustur(fis.ERPVeritabani, fis.FirmaNo, fis.DonemNo);
        foreach (var satir in fis.Satirlar)
        {
            var malCikisFisSatiri = satir.MalCikisFisSatiri;
            if (malCikisFisSatiri is not null)
            {
                SonucaSatirEkle(sonuc, new MalzemeStokYeriRaporuMalzemeSatiri
                {
                    MalzemeId = malCikisFisSatiri.UrunId,
                    MalzemeKodu = malCikisFisSatiri.Kod,
                    MalzemeAciklamasi = malCikisFisSatiri.Aciklama,
                    BirimId = malCikisFisSatiri.BirimId,
                    Birim = malCikisFisSatiri.Birim,
                    AmbarNo = malCikisFisSatiri.AmbarNo,
                    AmbarAdi = malCikisFisSatiri.AmbarAdi,
                    Miktar = satir.MalCikisFisSatiri.PlanlamaMiktari
                });
            }
        }

        return sonuc;
    }

    private MalzemeStokYeriRaporuHareketSonuc MalCikisHazirlikFisReferansindanSatirlariAl(int fisId)
    {
        var fis = _selnotia.MalCikisHazirlikFisiDb.IdIleBul(fisId) ??
                  throw new InvalidOperationException($"Mal Çıkış Hazırlık Fişi bulunamadı. Id: {fisId}");

        return MalCikisHazirlikFisindenSatirlariAl(fis);
    }

    /// <summary>
    /// Loading lines follow the same rule as preparation lines: only lines with a linked
    /// goods-issue line count, and they use its planned quantity.
    /// </summary>
    private MalzemeStokYeriRaporuHareketSonuc MalCikisYuklemeFisindenSatirlariAl(MalCikisYuklemeFisi fis)
    {
        var sonuc = HareketSonucOlustur(fis.ERPVeritabani, fis.FirmaNo, fis.DonemNo);
        foreach (var satir in fis.Satirlar)
        {
            var malCikisFisSatiri = satir.MalCikisFisSatiri;
            if (malCikisFisSatiri is not null)
            {
                SonucaSatirEkle(sonuc, new MalzemeStokYeriRaporuMalzemeSatiri
                {
                    MalzemeId = malCikisFisSatiri.UrunId,
                    MalzemeKodu = malCikisFisSatiri.Kod,
                    MalzemeAciklamasi = malCikisFisSatiri.Aciklama,
                    BirimId = malCikisFisSatiri.BirimId,
                    Birim = malCikisFisSatiri.Birim,
                    AmbarNo = malCikisFisSatiri.AmbarNo,
                    AmbarAdi = malCikisFisSatiri.AmbarAdi,
                    Miktar = satir.MalCikisFisSatiri.PlanlamaMiktari
                });
            }
        }

        return sonuc;
    }

    private MalzemeStokYeriRaporuHareketSonuc MalCikisYuklemeFisReferansindanSatirlariAl(int fisId)
    {
        var fis = _selnotia.MalCikisYuklemeFisiDb.IdIleBul(fisId) ??
                  throw new InvalidOperationException($"Mal Çıkış Yükleme Fişi bulunamadı. Id: {fisId}");

        return MalCikisYuklemeFisindenSatirlariAl(fis);
    }

    /// <summary>
    /// Maps ERP unit barcode records to report barcode rows. A null list, meaning a material with
    /// no barcodes, gives an empty list. A record whose UNITSETL is null gets an empty unit code.
    /// </summary>
    private static List<MalzemeStokYeriRaporuBarkodRM> BarkodlariOlustur(List<SOLRETOR.Logo.Models.LG_FFF_UNITBARCODE> barkodlar)
    {
        return (barkodlar ?? [])
            .Select(x => new MalzemeStokYeriRaporuBarkodRM
            {
                Barkod = x.BARCODE,
                BarkodTipi = x.TYP,
                BirimId = x.UNITLINEREF,
                Birim = x.UNITSETL?.CODE ?? string.Empty
            })
            .ToList();
    }

    /// <summary>
    /// Sets only the voucher context here. SonucaSatirEkle adds the rows afterwards.
    /// </summary>
    private static MalzemeStokYeriRaporuHareketSonuc HareketSonucOlustur(
        string erpVeritabani,
        short firmaNo,
        short donemNo)
    {
        return new MalzemeStokYeriRaporuHareketSonuc
        {
            ERPVeritabani = erpVeritabani,
            FirmaNo = firmaNo,
            DonemNo = donemNo
        };
    }

    /// <summary>
    /// Every loader adds rows only through this method, so its checks apply to every voucher kind.
    /// Material and unit ids must be positive, and the warehouse number may be zero but not
    /// negative. A line that fails a check aborts the whole report with InvalidOperationException.
    /// </summary>
    private static void SonucaSatirEkle(
        MalzemeStokYeriRaporuHareketSonuc sonuc,
        MalzemeStokYeriRaporuMalzemeSatiri satir)
    {
        if (satir.MalzemeId <= 0)
        {
            throw new InvalidOperationException($"Satırda malzeme bilgisi bulunamadı. MalzemeId: {satir.MalzemeId}");
        }

        if (satir.BirimId <= 0)
        {
            throw new InvalidOperationException(
                $"Satırda birim bilgisi bulunamadı. MalzemeId: {satir.MalzemeId}, BirimId: {satir.BirimId}");
        }

        if (satir.AmbarNo < 0)
        {
            throw new InvalidOperationException(
                $"Satırda ambar bilgisi bulunamadı. MalzemeId: {satir.MalzemeId}, AmbarNo: {satir.AmbarNo}");
        }

        // TryAdd keeps the first name seen for each material, unit and warehouse id. A later line
        // with the same id but different text does not change the stored name.
        sonuc.Satirlar.Add(satir);
        sonuc.Malzemeler.TryAdd(satir.MalzemeId, (satir.MalzemeKodu, satir.MalzemeAciklamasi));
        sonuc.Birimler.TryAdd(satir.BirimId, satir.Birim);
        sonuc.Ambarlar.TryAdd(satir.AmbarNo, satir.AmbarAdi);
    }
}
