/*
 * Serves item (Malzeme) reads and a few writes for the ERPVeritabani, FirmaNo and DonemNo held by
 * the base controller. Many actions walk GetERPContext, then GetFirmContext, then GetPeriodContext
 * to reach table accessors such as ITEMS, SERILOTN, UNITBARCODE and GNTOTST. Others delegate to
 * MalzemeService or to Db objects on the unit of work. The two Ambarlar actions share one
 * pipeline: resolve the item and unit, convert each warehouse quantity with the item's ITMUNITA
 * row, then drop warehouses with no positive quantity. Saving parameters is the only action here
 * that calls SaveChangesAsync itself.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Views;
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure;
using SOLRETOR.SELNOTIA.API.Models;

namespace SOLRETOR.SELNOTIA.API.Controllers;

public class MalzemelerController : SELNOTIAControllerBase
{
    private readonly SELNOTIAUnitOfWork _selnotia;

    public MalzemelerController(SELNOTIAUnitOfWork selnotia)
    {
        _selnotia = selnotia;
    }

    [HttpGet]
    public Logo.Models.SayfaListe<Malzeme> Bul([FromQuery] MalzemeViewSayfaFiltre filtre)
    {
        // ViewBul is called on the firm context with DonemNo as an argument, and one page of
        // results is returned.
        return _selnotia.GetERPContext(ERPVeritabani).GetFirmContext(FirmaNo).ITEMS.ViewBul(DonemNo, filtre);
    }

    [HttpGet("{id}/SeriLotlar")]
    public List<SeriLot> SeriLotlarBul(int id, [Required, FromQuery] int birimId)
    {
        // Works in the period context. The serial/lot rows for the item and unit are materialized
        // into a list.
        return _selnotia.GetERPContext(ERPVeritabani).GetFirmContext(FirmaNo).GetPeriodContext(DonemNo).SERILOTN.MalzemeIdIleBul(id, birimId).ToList();
    }

    [HttpGet("SeriLotlar")]
    public List<MalzemeSeriLotBulCevap> SeriLotKoduIleBul([Required, FromQuery] string kod)
    {
        var firmContext = _selnotia.GetERPContext(ERPVeritabani).GetFirmContext(FirmaNo);
        var donemContext = firmContext.GetPeriodContext(DonemNo);

        // Looks up serial/lot rows by code, then enriches each with item details from a single
        // ITEMS view query.
        var sonuclar = donemContext.SERILOTN.KodIdIleBul(kod);
        // Returning early avoids running the view query with an empty Idler list.
        if (sonuclar.Count == 0)
        {
            return new List<MalzemeSeriLotBulCevap>();
        }

        // Example: three matches on items 10, 10 and 12 give [10, 12]. SatirLimiti is then 2, so
        // page 1 is large enough for the requested ids.
        var malzemeRefleriListesi = sonuclar.Select(x => x.ITEMREF).Distinct().ToList();

        var filtre = new MalzemeViewSayfaFiltre
        {
            Idler = malzemeRefleriListesi,
            SayfaNo = 1,
            SatirLimiti = malzemeRefleriListesi.Count
        };

        var malzemeSonuclar = firmContext.ITEMS.ViewBul(DonemNo, filtre).Liste;

        // This is an inner join, so a serial/lot whose item is not in malzemeSonuclar is left out
        // of the result.
        return (from seriLot in sonuclar
                join malzeme in malzemeSonuclar on seriLot.ITEMREF equals malzeme.Id
                select new MalzemeSeriLotBulCevap
                {
                    // Null codes and names become empty strings, so these text fields are never
                    // null in the response.
                    SeriLotId = seriLot.LOGICALREF,
                    SeriLotKodu = seriLot.CODE ?? string.Empty,
                    SeriLotAciklamasi = seriLot.NAME ?? string.Empty,
                    SeriLotTuru = seriLot.SLTYPE,
                    MalzemeId = malzeme.Id,
                    MalzemeKodu = malzeme.Kod ?? string.Empty,
                    MalzemeAciklamasi = malzeme.Aciklama ?? string.Empty,
                    Izleme = malzeme.Izleme,
                    BirimId = malzeme.AnaBirimId,
                    Birim = malzeme.AnaBirim ?? string.Empty
                }).ToList();
    }

    [HttpGet("{id}/SeriLotlar/Giris")]
    public List<SeriLot> SeriLotlarGirisBul(int id, [Required, FromQuery] int birimId)
    {
        // Keeps every record whose Tur is not SERIAL_NUMBER, and serial numbers only when Miktar
        // is 0. For example, a lot with Miktar 5 stays, but a serial number with Miktar 1 is
        // dropped.
        return _selnotia.GetERPContext(ERPVeritabani).GetFirmContext(FirmaNo).GetPeriodContext(DonemNo).SERILOTN.MalzemeIdIleBul(id, birimId).Where(x => x.Tur != SERILOTN_SLTYPE.SERIAL_NUMBER || x.Miktar == 0).ToList();
    }

    [HttpGet("{id}/SeriLotlar/Hareketler/Giris")]
    public List<SeriLotGirisHareketi> SeriLotlarGirisHareketleriBul(int id, [Required, FromQuery] short ambarNo, [Required, FromQuery] int birimId, [FromQuery] double minimumLotMiktari)
    {
        var firmContext = _selnotia.GetERPContext(ERPVeritabani).GetFirmContext(FirmaNo);
        var donemContext = firmContext.GetPeriodContext(DonemNo);
        // The service takes birimId before ambarNo, the reverse of this action's parameter order.
        // minimumLotMiktari is not required and falls back to 0 when it is omitted.
        return donemContext.Services.SeriLot.SeriLotStokYeriGirisHareketleriniBul(id, birimId, ambarNo, minimumLotMiktari, false);
    }

    [HttpGet("{id}/Barkodlar")]
    public List<LG_FFF_UNITBARCODE> BarkodlariBul(int id)
    {
        return _selnotia.ServiceContext.MalzemeService.BarkodlariBul(ERPVeritabani, FirmaNo, id);
    }

    [HttpPost("{id}/Barkodlar")]
    public LG_FFF_UNITBARCODE BarkodEkle(int id, [FromBody] MalzemeBarkoduEkleIstek istek)
    {
        // Passes DonemNo and KullaniciId along with the item id, and returns the barcode row the
        // service gives back.
        return _selnotia.ServiceContext.MalzemeService.BarkodEkleAtm(ERPVeritabani, FirmaNo, DonemNo, KullaniciId, id, istek);
    }

    [HttpGet("Barkodlar/SiradakiNumara")]
    public ActionResult SiradakiBarkodNumarasiniBul()
    {
        var barkodNo = _selnotia.ServiceContext.MalzemeService.SiradakiBarkoduBulAtm(ERPVeritabani, FirmaNo, DonemNo);
        // The number is wrapped as a BarkodNo property rather than returned as a bare value.
        return new JsonResult(new { BarkodNo = barkodNo });
    }

    [HttpGet("OzelKodlar")]
    public ActionResult<List<LG_FFF_SPECODES>> OzelKodlar([FromQuery] int? no)
    {
        // no is optional. When given, it must be 1 to 5: no=6 yields 400, and no=null lists every
        // code through the overload without arguments.
        if (no.HasValue && (no < 1 || no > 5))
            return BadRequest("Numara parametresi 1 ile 5 arasında olmalıdır.");

        var firmaContext = _selnotia.GetERPContext(ERPVeritabani).GetFirmContext(FirmaNo);
        if (no.HasValue)
            return Ok(firmaContext.SPECODES.MalzemeOzelKodlariniListele(no.Value));
        
        return Ok(firmaContext.SPECODES.MalzemeOzelKodlariniListele());
    }

    [HttpGet("{id}/Varyantlar")]
    public List<LG_FFF_VARIANT> MalzemeVaryanlariniBul(int id)
    {
        var firmContext = _selnotia.GetERPContext(ERPVeritabani).GetFirmContext(FirmaNo);
        // The variant rows are returned exactly as the firm context's VARIANT accessor gives them.
        var varyantlar = firmContext.VARIANT.MalzemeIdIleBul(id);
        return varyantlar;
    }

    [HttpGet("Ara")]
    public MalzemeAramaSonuc Ara([Required, FromQuery] string arama, [FromQuery] int? barkodSablonuId, [FromQuery] bool genelAramaYap = false)
    {
        // barkodSablonuId is optional, and genelAramaYap defaults to false when it is absent from
        // the query.
        return _selnotia.ServiceContext.MalzemeService.Ara(ERPVeritabani, FirmaNo, DonemNo, arama, barkodSablonuId, genelAramaYap);
    }

    [HttpGet("StokDurumu")]
    public MalzemeStokDurumuSonucDto StokDurumuAra([Required, FromQuery] string arama, [FromQuery] int? barkodSablonuId)
    {
        // Unlike Ara, the stock search also passes KullaniciId to the service.
        return _selnotia.ServiceContext.MalzemeService.StokDurumuAra(ERPVeritabani, FirmaNo, DonemNo, KullaniciId, arama, barkodSablonuId);
    }

    [HttpGet("{id}/StokDurumu")]
    public MalzemeStokDurumuSonucDto StokDurumuBul(int id)
    {
        return _selnotia.ServiceContext.MalzemeService.StokDurumuBul(ERPVeritabani, FirmaNo, DonemNo, KullaniciId, id);
    }

    [HttpGet("Ambarlar")]
    public ActionResult<MalzemeAmbarStoklariniBulCevap> AmbarlardakiToplamStoklariBarkodIleBul([Required, FromQuery] string barkod)
    {
        var firmContext = _selnotia.GetERPContext(ERPVeritabani).GetFirmContext(FirmaNo);
        var donemContext = firmContext.GetPeriodContext(DonemNo);

        // The barcode must match exactly one UNITBARCODE row. No match or several matches throw
        // InvalidOperationException, while a missing item or unit later returns 404.
        var barkodFiltre = new BarkodFiltre { Barkod = barkod };
        var barkodlar = firmContext.UNITBARCODE.Bul(barkodFiltre);

        if (barkodlar.Count == 0)
        {
            throw new InvalidOperationException($"'{barkod}' barkodu ile malzeme bulunamadı");
        }
        else if (barkodlar.Count > 1)
        {
            throw new InvalidOperationException($"'{barkod}' barkoduna ait birden fazla malzeme var");
        }

        var barkodKaydi = barkodlar[0];
        // Both the item and the unit come from the barcode row, so the reported unit is the
        // barcode's own unit and not a query parameter.
        var malzemeId = barkodKaydi.ITEMREF;
        var birimId = barkodKaydi.UNITLINEREF;

        var malzeme = firmContext.ITEMS.IdIleBul(malzemeId);
        if (malzeme == null)
        {
            return NotFound($"Malzeme bulunamadı. Id: {malzemeId}");
        }

        var birim = firmContext.UNITSETL.IdIleBul(birimId);
        if (birim == null)
        {
            return NotFound($"Birim bulunamadı. BirimId: {birimId}");
        }

        // The ITMUNITA row for this item and unit supplies AltBirimMiktariniHesapla, which
        // converts each warehouse quantity below.
        var itmUnitA = firmContext.ITMUNITA.MalzemeVeBirimIdIleBul(malzemeId, birimId);

        var filtre = new MalzemeAmbarMiktariFiltre
        {
            MalzemeId = malzemeId
        };
        var ambarlar = donemContext.GNTOTST.ViewBul(filtre);
        // Quantities are overwritten in place on the view rows before the filter, so the filter
        // sees converted values.
        foreach (var ambar in ambarlar)
        {
            ambar.FiiliStokMiktari = itmUnitA.AltBirimMiktariniHesapla(ambar.FiiliStokMiktari);
            ambar.GercekStokMiktari = itmUnitA.AltBirimMiktariniHesapla(ambar.GercekStokMiktari);
        }
        // A warehouse is kept if either converted quantity is positive. For example, Fiili 0 with
        // Gercek 4 stays, but 0 and 0 is dropped.
        ambarlar = ambarlar.Where(a => a.FiiliStokMiktari > 0 || a.GercekStokMiktari > 0).ToList();

        var response = new MalzemeAmbarStoklariniBulCevap
        {
            MalzemeId = malzeme.LOGICALREF,
            Kod = malzeme.CODE,
            Aciklama = malzeme.NAME,
            Aciklama2 = malzeme.NAME3,
            Aciklama3 = malzeme.NAME4,
            BirimSetiId = malzeme.UNITSETREF,
            Birim = birim.CODE,
            BirimId = birimId,
            Ambarlar = ambarlar
        };

        return Ok(response);
    }

    [HttpGet("{id}/Ambarlar")]
    public ActionResult<MalzemeAmbarStoklariniBulCevap> AmbarlardakiToplamStoklariMalzemeIdIleBul(int id, [Required, FromQuery] int birimId)
    {
        // Same steps as the barcode version, but the item comes from the route and the unit from
        // the query string, so no barcode lookup or uniqueness check is made.
        var firmContext = _selnotia.GetERPContext(ERPVeritabani).GetFirmContext(FirmaNo);
        var donemContext = firmContext.GetPeriodContext(DonemNo);

        var malzeme = firmContext.ITEMS.IdIleBul(id);
        if (malzeme == null)
        {
            return NotFound($"Malzeme bulunamadı. Id: {id}");
        }

        var birim = firmContext.UNITSETL.IdIleBul(birimId);
        if (birim == null)
        {
            return NotFound($"Birim bulunamadı. BirimId: {birimId}");
        }

        var itmUnitA = firmContext.ITMUNITA.MalzemeVeBirimIdIleBul(id, birimId);

        var filtre = new MalzemeAmbarMiktariFiltre
        {
            MalzemeId = id
        };
        var ambarlar = donemContext.GNTOTST.ViewBul(filtre);
        foreach (var ambar in ambarlar)
        {
            ambar.FiiliStokMiktari = itmUnitA.AltBirimMiktariniHesapla(ambar.FiiliStokMiktari);
            ambar.GercekStokMiktari = itmUnitA.AltBirimMiktariniHesapla(ambar.GercekStokMiktari);
        }
        ambarlar = ambarlar.Where(a => a.FiiliStokMiktari > 0 || a.GercekStokMiktari > 0).ToList();

        var response = new MalzemeAmbarStoklariniBulCevap
        {
            MalzemeId = malzeme.LOGICALREF,
            Kod = malzeme.CODE,
            Aciklama = malzeme.NAME,
            Aciklama2 = malzeme.NAME3,
            Aciklama3 = malzeme.NAME4,
            BirimSetiId = malzeme.UNITSETREF,
            Birim = birim.CODE,
            BirimId = birimId,
            Ambarlar = ambarlar
        };

        return Ok(response);
    }

    [HttpGet("{id}/Miktarlar/Toplamlar")]
    public ActionResult<MalzemeVeIzlemeToplamMiktarlari> MalzemeSeriLotStokYeriIzlemeNumarasiToplamlariniBul(int id, [Required, FromQuery] int birimId, [Required, FromQuery] short ambarNo)
    {
        // The service takes the item, unit and warehouse first, then the ERP database, firm and
        // period.
        var toplamlar = _selnotia.ServiceContext.MalzemeService.MalzemeSeriLotStokYeriIzlemeNumarasiToplamlariniBul(id, birimId, ambarNo, ERPVeritabani, FirmaNo, DonemNo);
        return Ok(toplamlar);
    }

    [HttpGet("{id}/Miktarlar/IzlemeNumaralari")]
    public List<MalzemeIzlemeNumarasiToplami> MalzemeIzlemeNumarasiToplamlariniBul(int id, [Required, FromQuery] int birimId, [Required, FromQuery] short ambarNo)
    {
        var firmContext = _selnotia.GetERPContext(ERPVeritabani).GetFirmContext(FirmaNo);
        // Without the target unit's factors, the totals cannot be expressed in birimId, so a
        // missing factor row throws instead of returning an empty list.
        var hedefBirimCarpan = firmContext.Services.Malzeme.MalzemeBirimCarpaniBul(id, birimId);
        if (hedefBirimCarpan == null)
            throw new InvalidOperationException($"Malzeme birim çarpanı bulunamadı. Malzeme Id: {id}. Birim Id: {birimId}");

        // Carpan1 and Carpan2 go into the filter, so the Db query receives the target unit's
        // factors together with the item and warehouse.
        var filtre = new MalzemeIzlemeNumarasiToplamFiltre
        {
            MalzemeId = id,
            AmbarNo = ambarNo,
            HedefBirimCarpan1 = hedefBirimCarpan.Carpan1,
            HedefBirimCarpan2 = hedefBirimCarpan.Carpan2
        };
        return _selnotia.MalzemeIzlemeHareketiDb.MalzemeIzlemeNumarasiToplamlariniBul(ERPVeritabani, FirmaNo, DonemNo, filtre);
    }

    [HttpGet("{id}/Parametreler")]
    public List<ParametreView> MalzemeParametreleriAl(int id)
    {
        // Stored parameters are read as one model for the item and period, then turned into a view
        // list by ParameterHelper.
        var model = _selnotia.MalzemeParametreDb.ModelOlarakAl(ERPVeritabani, FirmaNo, DonemNo, id);
        return ParameterHelper.GetParameterViewList(model);
    }
    
    [HttpPut("{id}/Parametreler")]
    public async Task<ActionResult> MalzemeParametreleriKaydet(int id, [Required, FromBody] List<ParametreKaydetIstekParametre> liste)
    {
        var firmContext = _selnotia.GetERPContext(ERPVeritabani).GetFirmContext(FirmaNo);
        // An unknown item id returns 404 with no body before anything is written.
        var malzeme = firmContext.ITEMS.IdIleBul(id);
        if (malzeme == null)
            return NotFound();

        // Each request entry becomes a full MalzemeParametre. The context fields and the item's
        // CODE and NAME are copied from the ITEMS row, so the client sends only Parametre and
        // Deger.
        var malzemeParametreleri = liste.Select(x => new ApplicationCore.Models.MalzemeParametre
        {
            ERPVeritabani = ERPVeritabani,
            FirmaNo = FirmaNo,
            DonemNo = DonemNo,
            MalzemeId = id,
            MalzemeKodu = malzeme.CODE,
            MalzemeAciklamasi = malzeme.NAME,
            Parametre = x.Parametre,
            Deger = x.Deger
        }).ToList();

        // Guncelle runs first, then SaveChangesAsync on the same unit of work. Unlike the
        // service-based actions, this one saves explicitly.
        _selnotia.MalzemeParametreDb.Guncelle(ERPVeritabani, FirmaNo, DonemNo, id, malzemeParametreleri);
        await _selnotia.SaveChangesAsync();
        return Ok();
    }
}
