/*
 * Builds the data for a shipment plan order report from one shipment plan slip. GenerateReportData
 * loads the slip by the id in Parametreler and opens the slip's ERP firm context. It groups the
 * slip's subgroups by ERP order id, sums material quantities per unit for each order, and copies
 * every subgroup with its material lines, adding the producer code and barcodes read from the firm
 * context. The result is a one-element list whose header holds the slip fields and whose
 * Siparisler holds the orders. LoadParameters must supply a positive id first, otherwise
 * generation throws.
 */
using System;
using System.Collections.Generic;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;
using SOLRETOR.SELNOTIA.Infrastructure;
using System.Linq;

namespace SOLRETOR.SELNOTIA.Infrastructure.Reports.SevkiyatPlaniSiparisRaporu;

/// <summary>
/// Sevkiyat Planı Sipariş Raporu Provider
/// Sevkiyat planındaki sipariş satırlarını detaylı olarak getirir
/// </summary>
public class SevkiyatPlaniSiparisRaporuProvider : ReportProvider
{
    public override RaporTasarimiTuru DesignType => RaporTasarimiTuru.SevkiyatPlaniSiparis;
    public override string ReportName => "Sevkiyat Planı Sipariş Raporu";
    public override string ReportCategory => "Sevkiyat Planı > Sipariş Raporu";
    public override int ReportNo => 1001;
    /// <summary>
    /// Starts as a default instance whose SevkiyatFisId is 0, and LoadParameters replaces it as a
    /// whole object.
    /// </summary>
    public SevkiyatPlaniSiparisRaporuParametreler Parametreler { get; set; }

    /// <summary>
    /// Creating Parametreler here keeps the property non-null before LoadParameters runs. Its id of
    /// 0 still makes GenerateReportData throw.
    /// </summary>
    public SevkiyatPlaniSiparisRaporuProvider(SELNOTIAUnitOfWork selnotia) : base(selnotia)
    {
        Parametreler = new SevkiyatPlaniSiparisRaporuParametreler();
    }

    /// <summary>
    /// Returns three generated records of the root report type, inside a list just as
    /// GenerateReportData returns, without reading any database.
    /// </summary>
    public override object CreateEmptyReportData()
    {
        return MockDataGenerator.CreateList<SevkiyatPlaniSiparisRaporuRM>(3);
    }

    public override object GenerateReportData()
    {
        // Ids of zero or below are rejected before any lookup, and this includes the unset default
        // of 0.
        if (Parametreler.SevkiyatFisId <= 0)
        {
            throw new InvalidOperationException($"Sevkiyat fişi id gereklidir");
        }

        // A missing slip throws with the requested id in the message, so the code below never sees
        // a null slip.
        var fis = _selnotia.SevkiyatPlaniFisiDb.IdIleBul(Parametreler.SevkiyatFisId);
        if (fis == null)
        {
            throw new InvalidOperationException($"Sevkiyat planı fişi bulunamadı. Id: {Parametreler.SevkiyatFisId}");
        }

        // The ERP context is chosen by the slip's own database name and firm number. erpContext
        // serves only to reach firmContext, which the line mapping below captures and queries for
        // every material line.
        var erpContext = _selnotia.GetERPContext(fis.ERPVeritabani);
        var firmContext = erpContext.GetFirmContext(fis.FirmaNo);

        // Subgroups are grouped on SiparisERPId, so several subgroups of one order become one
        // entry. SiparisNo and the customer fields come from the first subgroup only; GroupBy
        // never yields an empty group, so First() always succeeds. Toplamlar sums Miktar,
        // PlanlamaMiktari and SiparisMiktari per Birim over the Malzeme lines of all subgroups of
        // that order, and other line kinds are left out. For example, order 42 with two subgroups
        // holding material lines of 5 KG, 3 KG and 2 AD gets the totals KG 8 and AD 2.
        var satirlar = fis.AltGruplar
            .GroupBy(x => x.SiparisERPId)
            .Select(x => new SevkiyatPlaniSiparisRaporuSiparisRM
            {
                SiparisERPId = x.Key,
                SiparisNo = x.First().SiparisNo,
                CariKod = x.First().CariKod,
                CariUnvan = x.First().CariUnvan,
                Toplamlar = x
                    .SelectMany(grup => grup.Satirlar)
                    .Where(satir => satir.Tur == SevkiyatPlaniFisSatiriTuru.Malzeme)
                    .GroupBy(satir => satir.Birim)
                    .Select(grup => new SevkiyatPlaniSiparisRaporuToplamRM
                    {
                        Birim = grup.Key,
                        Miktar = grup.Sum(s => s.Miktar),
                        PlanlananMiktar = grup.Sum(s => s.PlanlamaMiktari),
                        SiparisMiktari = grup.Sum(s => s.SiparisMiktari)
                    })
                    .ToList(),
                Gruplar = x
                    .Select(group => new SevkiyatPlaniSiparisRaporuGrupRM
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

                        Satirlar = group
                            .Satirlar
                            .Where(satir => satir.Tur == SevkiyatPlaniFisSatiriTuru.Malzeme)
                            .Select(satir =>
                            {
                                // Runs once for each material line of every subgroup, so each line
                                // costs one product lookup and one barcode lookup in the firm
                                // context. When the product is not found, urun is null and the
                                // null-conditional below turns UreticiKodu into an empty string.
                                var urun = firmContext.ITEMS.IdIleBul(satir.UrunId);

                                // Only the product id is passed, so every barcode stored for the
                                // product is listed with its type, whatever the line's unit or
                                // variant. ToList builds the list right away.
                                var urunXBarkodlari = firmContext
                                    .UNITBARCODE
                                    .MalzemeIdIleBul(satir.UrunId)
                                    .Select(b => new SevkiyatPlaniSiparisRaporuSatirBarkodRM
                                    {
                                        Barkod = b.BARCODE,
                                        BarkodTipi = b.TYP
                                    })
                                    .ToList();

                                // Line fields are copied one to one from the slip line, and only
                                // UreticiKodu and Barkodlar come from ERP firm data. Gruplar keeps
                                // the same Malzeme-only filter as Toplamlar, so an order's totals
                                // add up exactly the lines listed under its groups.
                                return new SevkiyatPlaniSiparisRaporuSatirRM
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

                                    // Ürün bilgileri
                                    UreticiKodu = urun?.PRODUCERCODE ?? string.Empty,

                                    // Barkodlar
                                    Barkodlar = urunXBarkodlari,
                                };
                            })
                            .ToList()
                    })
                    .ToList()
            })
            .ToList();

        // The report root is a list with exactly one element built from the slip header, with the
        // grouped orders attached as Siparisler. The outer ToList above has already run every ERP
        // lookup before this object is built.
        List<SevkiyatPlaniSiparisRaporuRM> sonuc =
        [
            new SevkiyatPlaniSiparisRaporuRM
                {
                    // Kimlik
                    Id = fis.Id,
                
                    // ERP & Nakil
                    ERPVeritabani = fis.ERPVeritabani,
                    FirmaNo = fis.FirmaNo,
                    DonemNo = fis.DonemNo,
                
                    // Durum
                    Durum = fis.Durum,
                    CikisDurumu = fis.CikisDurumu,
                    MalCikisFisleriOlusturuldu = fis.MalCikisFisleriOlusturuldu,
                
                    // Temel
                    FisTarihi = fis.FisTarihi,
                    SevkiyatPlaniKodu = fis.SevkiyatPlaniKodu,
                    Aciklama = fis.Aciklama,
                    TamamlayanId = fis.TamamlayanId,
                    TamamlamaTarihi = fis.TamamlamaTarihi,
                
                    // Personel
                    SurucuId = fis.SurucuId,
                    SurucuTCNo = fis.SurucuTCNo,
                    SurucuAd = fis.SurucuAd,
                    SurucuSoyad = fis.SurucuSoyad,
                
                    // Araç
                    Plaka = fis.Plaka,
                    DorseNo = fis.DorseNo,
                    TasiyiciId = fis.TasiyiciId,
                    TasiyiciKodu = fis.TasiyiciKodu,
                    AracIstiapHaddiTon = fis.AracIstiapHaddiTon,
                    AracIstiapHaddiM3 = fis.AracIstiapHaddiM3,
                
                    // İşyeri
                    IsyeriNo = fis.IsyeriNo,
                    IsyeriAdi = fis.IsyeriAdi,
                
                    // Ambar
                    AmbarNo = fis.AmbarNo,
                    AmbarAdi = fis.AmbarAdi,
                    Siparisler = satirlar
                }
        ];

        return sonuc;
    }

    /// <summary>
    /// Replaces Parametreler with a new object parsed from JSON. GenerateReportData reads
    /// SevkiyatFisId from whichever instance was set last, so call this first.
    /// </summary>
    public override void LoadParameters(string json)
    {
        Parametreler = ReportProviderUtils.ConvertJsonToParameters<SevkiyatPlaniSiparisRaporuParametreler>(json);
    }
}
