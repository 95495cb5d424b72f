/*
 * An ASP.NET Core controller for warehouse transfer slips (DepoTransferFisi). It lists, reads,
 * creates, updates and deletes slips, pushes them to the ERP and takes them back, and offers a set
 * of PATCH "Goruntule" endpoints. Each of those endpoints receives the whole slip in the request,
 * applies one edit through DepoTransferFisiManager, and returns the edited slip. None of them
 * calls SaveChangesAsync. Persistent work goes through the shared SELNOTIAUnitOfWork, and the
 * request context (ERPVeritabani, FirmaNo, DonemNo, KullaniciId, IsTerminal) comes from the base
 * controller. The save paths run in a fixed order: the manager fills tracking data, the validator
 * checks it, then record info is stamped, the slip is stored and SaveChangesAsync is called.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure;
using System.Collections.Generic;
using SOLRETOR.SELNOTIA.API.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Managers;
using SOLRETOR.SELNOTIA.Infrastructure.Validators;
using SOLRETOR.VELNONIX.API.SDK;
using SOLRETOR.SELNOTIA.ApplicationCore.Attributes;
using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo;

namespace SOLRETOR.SELNOTIA.API.Controllers;

/// <summary>
/// None of ERPVeritabani, FirmaNo, DonemNo, KullaniciId or IsTerminal is declared here, so they are
/// inherited from SELNOTIAControllerBase. Most actions that load a stored slip compare its
/// ERPVeritabani, FirmaNo and DonemNo with these and refuse the request on any mismatch.
/// </summary>
public class DepoTransferFisleriController : SELNOTIAControllerBase
{
    /// <summary>
    /// Single entry point for slip storage, ERP contexts, parameters, services and
    /// SaveChangesAsync, shared by every action.
    /// </summary>
    private readonly SELNOTIAUnitOfWork _selnotia;
    private readonly ILogger<DepoTransferFisleriController> _logger;

    /// <summary>
    /// Both dependencies are supplied per request by ASP.NET Core dependency injection.
    /// </summary>
    public DepoTransferFisleriController(SELNOTIAUnitOfWork selnotia, ILogger<DepoTransferFisleriController> logger)
    {
        _selnotia = selnotia;
        _logger = logger;
    }

    /// <summary>
    /// Narrows the client's warehouse filters to the warehouses the user may view, then queries
    /// within the request's database, firm and period.
    /// </summary>
    [HttpGet]
    [KullaniciIslem(KullaniciIslemTuru.DepoTransferFisiGoruntule)]
    public List<DepoTransferFisi> Get([FromQuery] DepoTransferFisiFiltre filtre)
    {
        var yetkiliKullanicParametreleri = _selnotia.KullaniciParametreleriniAl(KullaniciId);
        // Select(x => x).ToList() builds a separate list, so when the filter is given this list
        // below it does not hold the parameter object's own collection.
        var yetkiliGirisAmbarlari = yetkiliKullanicParametreleri.AmbarlarGirisGoruntule.Select(x => x).ToList();
        var yetkiliCikisAmbarlari = yetkiliKullanicParametreleri.AmbarlarCikisGoruntule.Select(x => x).ToList();

        // A non-empty filter is intersected with the allowed list. For example, allowed entry
        // warehouses [1, 2] and a requested [2, 5] give [2], and a requested [5] alone gives an
        // empty list. An empty request falls back to every allowed warehouse.
        if (filtre.GirisAmbarNolar.Any())
        {
            filtre.GirisAmbarNolar = filtre.GirisAmbarNolar.Where(x => yetkiliGirisAmbarlari.Contains(x)).ToList();
        }
        else
        {
            filtre.GirisAmbarNolar = yetkiliGirisAmbarlari;
        }

        if (filtre.CikisAmbarNolar.Any())
        {
            filtre.CikisAmbarNolar = filtre.CikisAmbarNolar.Where(x => yetkiliCikisAmbarlari.Contains(x)).ToList();
        }
        else
        {
            filtre.CikisAmbarNolar = yetkiliCikisAmbarlari;
        }

        // A default sort is applied only when the client sent none, the caller is a terminal, and
        // the user prefers newest first. In that case the sort is by Id, descending.
        if (!filtre.Sirala.HasValue
            && IsTerminal && yetkiliKullanicParametreleri.TerminalFisListelemeTuru == TerminalFisListelemeTuru.YenidenEskiye)
        {
            filtre.Sirala = DepoTransferFisiSiralamaAlani.Id;
            filtre.SiralamaTuru = SiralamaTuru.Azalan;
        }

        return _selnotia.DepoTransferFisiDb.Bul(ERPVeritabani, FirmaNo, DonemNo, filtre);
    }

    /// <summary>
    /// A missing slip and a slip from another database, firm or period both return 400 here, not
    /// 404.
    /// </summary>
    [HttpGet("{id}")]
    [KullaniciIslem(KullaniciIslemTuru.DepoTransferFisiGoruntule)]
    public ActionResult<DepoTransferFisi> IdIleBul(int id)
    {
        var fis = _selnotia.DepoTransferFisiDb.IdIleBul(id);

        if (fis == null)
        {
            return BadRequest("Fiş bulunamadı");
        }

        if (fis.ERPVeritabani != ERPVeritabani || fis.FirmaNo != FirmaNo || fis.DonemNo != DonemNo)
        {
            return BadRequest("Firma/Dönem hatalı");
        }

        // Attaches the slip number as the description of the logged user action.
        KullaniciIslemAciklamaAta("Fiş No: " + fis.FisNo);

        return Ok(fis);
    }

    /// <summary>
    /// Builds a new slip through the service, seeded with the user's default entry and exit
    /// warehouses. Unlike the other create and change actions, it carries no KullaniciIslem
    /// attribute.
    /// </summary>
    [HttpPost("Olustur/Yeni")]
    public DepoTransferFisi YeniDepoTransferFisiOlustur()
    {
        var kullanciParametreleri = _selnotia.KullaniciParametreDb.ModelOlarakAl(KullaniciId);

        return _selnotia.ServiceContext.DepoTransferFisiService.YeniFisOlustur(ERPVeritabani, FirmaNo, DonemNo, KullaniciId, kullanciParametreleri.VarsayilanGirisAmbari, kullanciParametreleri.VarsayilanCikisAmbari);
    }

    /// <summary>
    /// The checks run cheapest first: a duplicate slip number locally, then in the ERP period's
    /// STFICHE, then an empty line list. Only after that does it fill, validate and store the slip.
    /// </summary>
    [HttpPost]
    [KullaniciIslem(KullaniciIslemTuru.DepoTransferFisiEkle)]
    public async Task<ActionResult> Kaydet(DepoTransferFisi fis)
    {
        _logger.LogDebug("Request Kaydet: " + System.Text.Json.JsonSerializer.Serialize(fis));

        // The local lookup is by slip number alone, so any stored slip with the same FisNo blocks
        // the save.
        var mevcutFisNumarali = _selnotia.DepoTransferFisiDb.FisNoIleBul(fis.FisNo);

        if (mevcutFisNumarali != null)
        {
            return BadRequest(fis.FisNo + " fiş numarası ile bir fiş zaten mevcut");
        }

        LG_FFF_PP_STFICHE? fisERP = _selnotia.GetERPContext(ERPVeritabani).GetFirmContext(FirmaNo).GetPeriodContext(DonemNo).STFICHE.FisNumarasiIleBul(fis.FisNo);
        if (fisERP != null)
        {
            return BadRequest(fis.FisNo + " fiş numarası ile bir fiş ERP programında zaten mevcut");
        }

        // A null list and an empty list are refused alike. This also protects the ForEach over
        // Satirlar further down.
        if (fis.Satirlar == null
            || !fis.Satirlar.Any())
        {
            return BadRequest("Fiş satırı eklenmesi gerekmektedir.");
        }

        // Whatever the client sent is overwritten: the slip is bound to the request's context, and
        // any ERP link is cleared so a new slip always starts unprocessed.
        fis.ERPVeritabani = ERPVeritabani;
        fis.FirmaNo = FirmaNo;
        fis.DonemNo = DonemNo;
        fis.StokFisiERPId = null;
        fis.ERPStokFisiIslendi = false;

        // The VELNONIX client may be null. The manager receives it either way.
        VELNONIXApiClient? velnonixApiClient = _selnotia.GetVELNONIXApiClientOrDefault(ERPVeritabani, FirmaNo, DonemNo);
        var manager = new DepoTransferFisiManager(
            _selnotia,
            velnonixApiClient,
            fis,
            IsTerminal,
            KullaniciId);

        // Tracking-movement data is filled before validation, so the validator checks the
        // completed lines rather than the raw request.
        manager.MalzemeIzlemeHareketiBilgileriniDoldur();

        //Validasyon
        var validator = new DepoTransferFisiValidator(
            _selnotia,
            fis,
            KullaniciId
        );

        // Any validation message stops the save, and the whole list of messages is returned as the
        // 400 body.
        var hatalar = validator.KayitIslemiHatalariniAl();

        if (hatalar.Count > 0)
        {
            return BadRequest(hatalar);
        }
        //Validasyon - Bitiş

        KayitBilgisiGuncelle(fis.Id, fis);
        // The header and every line each pass through KayitBilgisiGuncelle with their own Id.
        fis.Satirlar.ForEach(x => KayitBilgisiGuncelle(x.Id, x));

        _selnotia.DepoTransferFisiDb.Ekle(fis);

        // Nothing is persisted until this call. An exception here leaves the user-action source id
        // and description unset.
        await _selnotia.SaveChangesAsync();

        // Read after saving, so the logged action points at the stored slip's Id.
        KullaniciIslemKaynakIdAta(fis.Id);
        KullaniciIslemAciklamaAta("Fiş No: " + fis.FisNo);

        return Ok();
    }

    /// <summary>
    /// Updates a slip. The route id must equal the body's Id, validation runs on the incoming data,
    /// and the stored copy then decides the context check and the processed lock.
    /// </summary>
    [HttpPut("{id}")]
    [KullaniciIslem(KullaniciIslemTuru.DepoTransferFisiDegistir)]
    public async Task<ActionResult> Guncelle(int id, DepoTransferFisi fis)
    {
        _logger.LogDebug($"Request Guncelle ({id}): " + System.Text.Json.JsonSerializer.Serialize(fis));

        if (id != fis.Id)
        {
            return BadRequest("Id ile fis.id aynı değil");
        }

        // Status becomes Onaylandi only when all three flags are set. For example, OnayYapilsin
        // and CikisOnayi true but GirisOnayi false leaves Durum as the client sent it.
        if (fis.OnayYapilsin && fis.CikisOnayi && fis.GirisOnayi)
        {
            fis.Durum = DepoTransferFisiDurumu.Onaylandi;
        }

        VELNONIXApiClient? velnonixApiClient = _selnotia.GetVELNONIXApiClientOrDefault(ERPVeritabani, FirmaNo, DonemNo);
        var manager = new DepoTransferFisiManager(
            _selnotia,
            velnonixApiClient,
            fis,
            IsTerminal,
            KullaniciId);

        // Same fill-then-validate order as Kaydet, so the validator sees filled tracking data.
        manager.MalzemeIzlemeHareketiBilgileriniDoldur();

        //Validasyon
        var validator = new DepoTransferFisiValidator(
            _selnotia,
            fis,
            KullaniciId
        );

        var hatalar = validator.KayitIslemiHatalariniAl();

        if (hatalar.Count > 0)
        {
            return BadRequest(hatalar);
        }
        //Validasyon - Bitiş

        DepoTransferFisi? mevcutFis = _selnotia.DepoTransferFisiDb.IdIleBul(id)
            ?? throw new InvalidOperationException($"Depo transfer fişi bulunamadı. Id: {id}");

        // A slip that no longer exists throws InvalidOperationException instead of returning 400.
        // A slip in another database, firm or period is refused.
        if (mevcutFis.ERPVeritabani != ERPVeritabani
            || mevcutFis.FirmaNo != FirmaNo
            || mevcutFis.DonemNo != DonemNo)
        {
            return BadRequest("Firma/Dönem hatalı");
        }

        // Context values on the incoming body are replaced with the request's values, matching
        // those of the stored slip just checked.
        fis.ERPVeritabani = ERPVeritabani;
        fis.FirmaNo = FirmaNo;
        fis.DonemNo = DonemNo;

        // The lock uses the stored slip's ERPStokFisiIslendi, not the flag in the request body.
        if (mevcutFis.ERPStokFisiIslendi)
        {
            return BadRequest("Fiş işlendiği için değiştirme yapımaz");
        }

        KayitBilgisiGuncelle(fis.Id, fis);
        fis.Satirlar.ForEach(x => KayitBilgisiGuncelle(x.Id, x));

        // EkleGuncelleSil is used here rather than Ekle, since the slip already exists.
        _selnotia.DepoTransferFisiDb.EkleGuncelleSil(fis);

        await _selnotia.SaveChangesAsync();

        KullaniciIslemAciklamaAta("Fiş No: " + fis.FisNo);

        return Ok();
    }

    /// <summary>
    /// Deletes through the service. Only an existing slip from another context is refused here. A
    /// missing id is passed straight to SilAtmAsync, and the slip it returns supplies the logged
    /// number.
    /// </summary>
    [HttpDelete("{id}")]
    [KullaniciIslem(KullaniciIslemTuru.DepoTransferFisiSil)]
    public async Task<ActionResult> Sil(int id)
    {
        var mevcutFis = _selnotia.DepoTransferFisiDb.IdIleBul(id);

        if (mevcutFis != null
            && (mevcutFis.ERPVeritabani != ERPVeritabani
                || mevcutFis.FirmaNo != FirmaNo
                || mevcutFis.DonemNo != DonemNo))
        {
            return BadRequest("Firma/Dönem hatalı");
        }

        var fis = await _selnotia.ServiceContext.DepoTransferFisiService.SilAtmAsync(id);

        KullaniciIslemAciklamaAta("Fiş No: " + fis.FisNo);

        return Ok();
    }

    /// <summary>
    /// Hands a batch of slip ids to the service for ERP processing and returns its combined result.
    /// Ids [3, 7] are logged as "Fişler: [3, 7]".
    /// </summary>
    [HttpPut("ERPStokFisleriniIsle")]
    [KullaniciIslem(KullaniciIslemTuru.DepoTransferFisiErpFisiIsle)]
    public async Task<TopluIslemSonuc> ERPStokFisleriniIsle(int[] idler)
    {
        KullaniciIslemAciklamaAta("Fişler: [" + string.Join(", ", idler) + "]");

        TopluIslemSonuc sonuc = await _selnotia.ServiceContext.DepoTransferFisiService.ERPStokFisleriniIsleAsync(idler, KullaniciId);

        return sonuc;
    }

    /// <summary>
    /// Resends an already processed slip's ERP stock slip through the object service. It requires
    /// ObjectServiceKullan, a slip in this context, ERPStokFisiIslendi set, and a non-zero
    /// StokFisiERPId.
    /// </summary>
    [HttpPut("{id}/ERP/Object/Kaydet")]
    public async Task<ActionResult> ObjectIleKaydet(int id)
    {
        var sp = _selnotia.SistemParametreleriniAl(ERPVeritabani, FirmaNo, DonemNo);

        if (!sp.ObjectServiceKullan)
        {
            return BadRequest("Object servisi kullanılmıyor");
        }

        var fis = _selnotia.DepoTransferFisiDb.IdIleBul(id);

        if (fis == null)
        {
            return NotFound("Depo transfer fişi bulunamadı");
        }

        if (fis.ERPVeritabani != ERPVeritabani
            || fis.FirmaNo != FirmaNo
            || fis.DonemNo != DonemNo)
        {
            // A context mismatch returns 404 here, where most other actions return 400.
            return NotFound("Depo transfer fişi bilgileri uygun değil");
        }

        if (!fis.ERPStokFisiIslendi)
        {
            return BadRequest("Depo transfer fişinin erp fişi bulunmuyor");
        }

        // Both null and 0 count as having no ERP slip.
        if (!fis.StokFisiERPId.HasValue
            || fis.StokFisiERPId.Value == 0)
        {
            return BadRequest("Depo transfer fişinin erp fişi bulunmuyor");
        }

        // The raw HTTP response text from the object service is returned unchanged.
        string resultRawHTTP = await _selnotia.ServiceContext.LObjectService.MalzemeYonetimFisiGuncelleAsync(FirmaNo, DonemNo, fis.StokFisiERPId.Value, sp);

        return Ok(resultRawHTTP);
    }

    /// <summary>
    /// Reverses a slip's ERP stock slip inside a transaction on the ERP period database.
    /// geriAlmayaZorla comes from the query string and defaults to false.
    /// </summary>
    [HttpPut("{id}/ERPStokFisleriniGeriAl")]
    [KullaniciIslem(KullaniciIslemTuru.DepoTransferFisiErpFisiGeriAl)]
    public async Task<ActionResult<ApiResponse>> ERPStokFisleriniGeriAl(int id, [FromQuery] bool geriAlmayaZorla = false)
    {
        var fis = _selnotia.DepoTransferFisiDb.IdIleBul(id);
        if (fis == null)
        {
            return NotFound();
        }

        if (fis.ERPVeritabani != ERPVeritabani
            || fis.FirmaNo != FirmaNo
            || fis.DonemNo != DonemNo)
        {
            return BadRequest("Firma/Dönem hatalı");
        }

        KullaniciIslemAciklamaAta($"Fiş No: {fis.FisNo}, Zorla: {geriAlmayaZorla}");

        LogoContext logoContext = _selnotia.GetERPContext(fis.ERPVeritabani);
        // Uses the slip's own context values, which equal the request's after the check above.
        PeriodContext periodContext = logoContext.GetFirmContext(fis.FirmaNo).GetPeriodContext(fis.DonemNo);
        try
        {
            // Begin, service call and commit happen in that order. Any other exception rolls back
            // and is rethrown, and finally always calls EndTransaction.
            periodContext.Database.BeginTransaction();
            await _selnotia.ServiceContext.DepoTransferFisiService
                .ERPStokFisiGeriAlAsync(id, geriAlmayaZorla, periodContext, false);
            periodContext.Database.CommitTransaction();

            return ApiResponse.Ok();
        }
        catch (ERPFicheNotFoundException ex)
        {
            // ERPFicheNotFoundException is caught first and turned into an ApiResponse error with
            // code 1000. That path returns without calling RollbackTransaction; only the finally
            // block runs.
            return ApiResponse.Error(1000, $"ERP fişi bulunamadı. Fiş ID: {ex.FicheId}, Detay: {ex.Message}");
        }
        catch
        {
            periodContext.Database.RollbackTransaction();
            throw;
        }
        finally
        {
            periodContext.Database.EndTransaction();
        }
    }

    /// <summary>
    /// Adds lines for a scanned barcode to the slip sent by the client and returns the edited slip
    /// with the index of the first new line.
    /// </summary>
    [HttpPatch("Goruntule/Ekle/Satir/Barkod")]
    public async Task<ActionResult<DepoTransferFisiGoruntuleSatirIslemCevap>> GoruntuleBarkodIleSatirEkle(DepoTransferFisiGoruntuleSatirEkleBarkodIstek istek)
    {
        if (string.IsNullOrWhiteSpace(istek.Barkod))
        {
            return BadRequest("Barkod gereklidir");
        }

        VELNONIXApiClient? velnonixApiClient = _selnotia.GetVELNONIXApiClientOrDefault(ERPVeritabani, FirmaNo, DonemNo);
        DepoTransferFisiManager manager = new(
            _selnotia,
            velnonixApiClient,
            istek.Fis,
            IsTerminal,
            KullaniciId);

        DepoTransferFisSatiri? yeniSatirModel = null;
        var cevap = new DepoTransferFisiGoruntuleSatirIslemCevap();

        var kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(KullaniciId);
        // A template id above 0 wins. Otherwise, for example with 0 or null, the user's
        // DepoTransferFisiBarkodSablonuId is used.
        int? barkodSablonuId = (istek.BarkodSablonuId > 0) ? istek.BarkodSablonuId : kullaniciParametreleri.DepoTransferFisiBarkodSablonuId;

        // bilgiler is read again after the manager call, so any koli or palet ids the manager sets
        // on it reach the response.
        DepoTransferFisiManagerMalzemeEkleBilgiler bilgiler = new()
        {
            YeniSatirOlustur = istek.YeniSatirOlustur,
            GirisKoliId = istek.GirisKoliId,
            GirisPaletId = istek.GirisPaletId
        };

        try
        {
            var yeniSatirModels = await manager.BarkodIleEkleAsync(istek.Barkod, istek.Miktar, barkodSablonuId, bilgiler);
            // Only the first returned line is reported. First throws if the manager returns no
            // lines.
            yeniSatirModel = yeniSatirModels.First();
        }
        catch (MultipleOpenPackagesFoundException ex)
        {
            // More than one open entry koli or palet is not an error status. The client gets a 200
            // body listing them, so the user can pick one and resend.
            return BirdenFazlaAcikGirisKoliPaletCevabi(ex, istek.GirisKoliId, istek.GirisPaletId);
        }

        cevap.Fis = manager.Get();
        // List.IndexOf returns -1 if the line is not in the returned slip.
        cevap.SatirIndeks = cevap.Fis.Satirlar.IndexOf(yeniSatirModel);

        cevap.SecilenGirisKoliId = bilgiler.GirisKoliId;
        cevap.SecilenGirisPaletId = bilgiler.GirisPaletId;

        return cevap;
    }

    /// <summary>
    /// Builds the choice response. Fis is null, and the ids the client had already selected are
    /// echoed back.
    /// </summary>
    private static DepoTransferFisiGoruntuleSatirIslemCevap BirdenFazlaAcikGirisKoliPaletCevabi(MultipleOpenPackagesFoundException ex, int? secilenGirisKoliId, int? secilenGirisPaletId)
    {
        return new DepoTransferFisiGoruntuleSatirIslemCevap
        {
            Fis = null,
            Sonuc = DepoTransferFisiGoruntuleSatirIslemCevapSonuc.BirdenFazlaAcikGirisKoliVeyaPaletVar,
            HataMesaji = ex.Message,
            AcikGirisKolileri = ex.AcikKoliler,
            AcikGirisPaletleri = ex.AcikPaletler,
            SecilenGirisKoliId = secilenGirisKoliId,
            SecilenGirisPaletId = secilenGirisPaletId,
        };
    }

    /// <summary>
    /// Mirrors the barcode add, but the manager removes quantity and returns a single affected
    /// line.
    /// </summary>
    [HttpPatch("Goruntule/Cikar/Satir/Barkod")]
    public ActionResult<DepoTransferFisiGoruntuleSatirIslemCevap> GoruntuleBarkodIleSatirCikar(DepoTransferFisiGoruntuleSatirCikarBarkodIstek istek)
    {
        if (string.IsNullOrWhiteSpace(istek.Barkod))
        {
            return BadRequest("Barkod gereklidir");
        }

        VELNONIXApiClient? velnonixApiClient = _selnotia.GetVELNONIXApiClientOrDefault(ERPVeritabani, FirmaNo, DonemNo);
        DepoTransferFisiManager manager = new(
            _selnotia,
            velnonixApiClient,
            istek.Fis,
            IsTerminal,
            KullaniciId);

        DepoTransferFisSatiri? yeniSatirModel = null;
        var cevap = new DepoTransferFisiGoruntuleSatirIslemCevap();

        var kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(KullaniciId);
        int? barkodSablonuId = (istek.BarkodSablonuId > 0) ? istek.BarkodSablonuId : kullaniciParametreleri.DepoTransferFisiBarkodSablonuId;

        DepoTransferFisiManagerMalzemeCikarBilgiler bilgiler = new()
        {
            GirisKoliId = istek.GirisKoliId,
            GirisPaletId = istek.GirisPaletId
        };
        try
        {
            yeniSatirModel = manager.BarkodIleMalzemeCikar(istek.Barkod, istek.Miktar, barkodSablonuId, bilgiler);
        }
        catch (MultipleOpenPackagesFoundException ex)
        {
            return BirdenFazlaAcikGirisKoliPaletCevabi(ex, istek.GirisKoliId, istek.GirisPaletId);
        }

        cevap.Fis = manager.Get();
        cevap.SatirIndeks = cevap.Fis.Satirlar.IndexOf(yeniSatirModel);

        cevap.SecilenGirisKoliId = bilgiler.GirisKoliId;
        cevap.SecilenGirisPaletId = bilgiler.GirisPaletId;

        return cevap;
    }

    /// <summary>
    /// Resolves a scanned barcode as a location first, then as an item placed into the location
    /// scanned earlier.
    /// </summary>
    [HttpPatch("Goruntule/StokYeriAta/Barkod")]
    public ActionResult<DepoTransferFisiGoruntuleStokYeriAtaBarkodCevap> GoruntuleBarkodIleStokYeriAta(DepoTransferFisiGoruntuleStokYeriAtaBarkodIstek istek)
    {
        if (string.IsNullOrWhiteSpace(istek.Barkod))
        {
            return BadRequest("Barkod gereklidir");
        }

        // Only Cikis and Giris movements are accepted.
        if (istek.HareketTuru != MalzemeIzlemeHareketiTuru.Cikis
            && istek.HareketTuru != MalzemeIzlemeHareketiTuru.Giris)
        {
            return BadRequest("Geçersiz hareket türü");
        }

        // The processed flag checked here is the one in the client's copy of the slip.
        if (istek.Fis.ERPStokFisiIslendi)
        {
            return BadRequest("Fiş işlendiği için stok yeri ataması yapılamaz");
        }

        // No VELNONIX client is needed for location work, so null is passed here.
        DepoTransferFisiManager manager = new(
            _selnotia,
            null,
            istek.Fis,
            IsTerminal,
            KullaniciId);

        var cevap = new DepoTransferFisiGoruntuleStokYeriAtaBarkodCevap();

        // When the barcode names a location, only that location is returned. The slip and line
        // fields of the response stay unset, and the client is expected to send its id with the
        // next item scan.
        StokYeri? stokYeri = manager.StokYeriBarkodIleBul(istek.Barkod, istek.HareketTuru);

        if (stokYeri != null)
        {
            cevap.SELNOTIAStokYeri = stokYeri;

            return cevap;
        }

        // Otherwise the barcode is treated as an item. A location must already have been scanned
        // and sent as SELNOTIAStokYeriId, or the request is refused.
        if (!(istek.SELNOTIAStokYeriId > 0))
        {
            return BadRequest($"'{istek.Barkod}' barkodu ile stok yeri bulunamadı. Malzeme okutmadan önce stok yeri barkodu okutulmalıdır");
        }

        StokYeri stokYeriModel = manager.StokYeriIdIleBul(istek.SELNOTIAStokYeriId.Value, istek.HareketTuru);

        // The request's BarkodSablonuId is passed as is, without the user-default fallback used by
        // the add and remove barcode endpoints.
        var sonuc = manager.BarkodIleStokYeriAta(istek.Barkod, istek.Miktar, istek.BarkodSablonuId, istek.HareketTuru, stokYeriModel);

        cevap.Fis = manager.Get();
        cevap.SatirIndeks = sonuc.SatirIndeks;
        cevap.AtananMiktar = sonuc.AtananMiktar;
        cevap.SeriLotKodlari = sonuc.SeriLotKodlari;
        cevap.KoliPaletNumarasi = sonuc.KoliPaletNumarasi;

        return cevap;
    }

    /// <summary>
    /// Adds lines for a list of material ids with one quantity, and reports the index of the first
    /// new line.
    /// </summary>
    [HttpPatch("Goruntule/Ekle/Satir")]
    public async Task<ActionResult<DepoTransferFisiGoruntuleSatirIslemCevap>> GoruntuleSatirEkle(DepoTransferFisiGoruntuleSatirEkleIstek istek)
    {
        VELNONIXApiClient? velnonixApiClient = _selnotia.GetVELNONIXApiClientOrDefault(ERPVeritabani, FirmaNo, DonemNo);
        DepoTransferFisiManager manager = new(
            _selnotia,
            velnonixApiClient,
            istek.Fis,
            IsTerminal,
            KullaniciId);

        DepoTransferFisiManagerMalzemeEkleBilgiler bilgiler = new()
        {
            YeniSatirOlustur = istek.YeniSatirOlustur,
            GirisKoliId = istek.GirisKoliId,
            GirisPaletId = istek.GirisPaletId
        };
        List<DepoTransferFisSatiri>? yeniSatirModels;
        try
        {
            yeniSatirModels = await manager.MalzemeEkleAsync(istek.MalzemeIdleri, istek.Miktar, bilgiler);
        }
        catch (MultipleOpenPackagesFoundException ex)
        {
            return BirdenFazlaAcikGirisKoliPaletCevabi(ex, istek.GirisKoliId, istek.GirisPaletId);
        }

        var fis = manager.Get();

        DepoTransferFisiGoruntuleSatirIslemCevap cevap = new()
        {
            Fis = fis,
            SatirIndeks = fis.Satirlar.IndexOf(yeniSatirModels.First()),
            SecilenGirisKoliId = bilgiler.GirisKoliId,
            SecilenGirisPaletId = bilgiler.GirisPaletId
        };
        return cevap;
    }

    /// <summary>
    /// Adds production-consumption materials one at a time, each with its own unit, quantity and
    /// UretimSarfId.
    /// </summary>
    [HttpPatch("Goruntule/Ekle/UretimSarf")]
    public async Task<ActionResult<DepoTransferFisiGoruntuleSatirIslemCevap>> GoruntuleUretimSarfEkle(DepoTransferFisiGoruntuleUretimSarfEkleIstek istek)
    {
        VELNONIXApiClient? velnonixApiClient = _selnotia.GetVELNONIXApiClientOrDefault(ERPVeritabani, FirmaNo, DonemNo);
        // An empty list, or any entry with quantity 0 or below, is refused before the manager is
        // built.
        if (istek.Malzemeler.Count == 0 || istek.Malzemeler.Any(x => x.Miktar <= 0))
        {
            return BadRequest("Seçilen üretim sarfları için transfer miktarı girilmelidir");
        }
        DepoTransferFisiManager manager = new(
            _selnotia,
            velnonixApiClient,
            istek.Fis,
            IsTerminal,
            KullaniciId);
        DepoTransferFisSatiri? yeniSatirModel = null;
        try
        {
            foreach (var malzeme in istek.Malzemeler)
            {
                var yeniSatir = await manager.MalzemeEkleAsync(malzeme.MalzemeId, malzeme.Miktar, new DepoTransferFisiManagerMalzemeEkleBilgiler()
                {
                    BirimId = malzeme.BirimId,
                    UretimSarfId = malzeme.UretimSarfId,
                    YeniSatirOlustur = istek.YeniSatirOlustur
                });
                // Overwritten on each pass, so the response index points at the line for the last
                // material.
                yeniSatirModel = yeniSatir;
            }
        }
        catch (MultipleOpenPackagesFoundException ex)
        {
            // Unlike the other Goruntule endpoints, open-package ambiguity returns 400 with a
            // message rather than the choice response. Lines added before the exception are not
            // returned.
            return BadRequest($"{ex.Message}. Üretim sarf eklemeden önce kullanılmayacak kolileri/paletleri kapatınız");
        }


        var fis = manager.Get();

        DepoTransferFisiGoruntuleSatirIslemCevap cevap = new()
        {
            Fis = fis,
            SatirIndeks = fis.Satirlar.IndexOf(yeniSatirModel),
        };
        return cevap;
    }

    /// <summary>
    /// Removes quantity for a list of material ids and reports the index of the first affected
    /// line.
    /// </summary>
    [HttpPatch("Goruntule/Cikar/Satir")]
    public ActionResult<DepoTransferFisiGoruntuleSatirIslemCevap> GoruntuleSatirCikar(DepoTransferFisiGoruntuleSatirCikarIstek istek)
    {
        VELNONIXApiClient? velnonixApiClient = _selnotia.GetVELNONIXApiClientOrDefault(ERPVeritabani, FirmaNo, DonemNo);
        DepoTransferFisiManager manager = new(
            _selnotia,
            velnonixApiClient,
            istek.Fis,
            IsTerminal,
            KullaniciId);
        DepoTransferFisiManagerMalzemeCikarBilgiler bilgiler = new()
        {
            GirisKoliId = istek.GirisKoliId,
            GirisPaletId = istek.GirisPaletId
        };
        List<DepoTransferFisSatiri>? yeniSatirModels;
        try
        {
            yeniSatirModels = manager.MalzemeCikar(istek.MalzemeIdleri, istek.Miktar, bilgiler);
        }
        catch (MultipleOpenPackagesFoundException ex)
        {
            return BirdenFazlaAcikGirisKoliPaletCevabi(ex, istek.GirisKoliId, istek.GirisPaletId);
        }

        var fis = manager.Get();
        DepoTransferFisiGoruntuleSatirIslemCevap cevap = new()
        {
            Fis = fis,
            SatirIndeks = fis.Satirlar.IndexOf(yeniSatirModels.First()),
            SecilenGirisKoliId = bilgiler.GirisKoliId,
            SecilenGirisPaletId = bilgiler.GirisPaletId
        };

        return cevap;
    }

    /// <summary>
    /// Assigns an entry palet or koli to the selected line indexes, using PaletKoliAtamaTuru. A
    /// null request or an empty selection is refused with 400.
    /// </summary>
    [HttpPatch("Goruntule/Ekle/Toplu/GirisPaletKoli")]
    public ActionResult<DepoTransferFisiGoruntuleSatirIslemCevap> GoruntuleGirisPaletKoliIleTopluEkle(DepoTransferFisiGoruntuleTopluEkleGirisPaletKoliIstek istek)
    {
        if (istek?.SatirIndeksleri == null || istek.SatirIndeksleri.Count == 0)
        {
            return BadRequest("Satır seçimi gereklidir");
        }

        VELNONIXApiClient? velnonixApiClient = _selnotia.GetVELNONIXApiClientOrDefault(ERPVeritabani, FirmaNo, DonemNo);
        DepoTransferFisiManager manager = new(
            _selnotia,
            velnonixApiClient,
            istek.Fis,
            IsTerminal,
            KullaniciId);

        List<DepoTransferFisSatiri>? yeniSatirModeller;
        try
        {
            yeniSatirModeller = manager.SatirlaraGirisPaletKoliAta(
                istek.SatirIndeksleri,
                istek.PaletKoliAtamaTuru,
                istek.GirisPaletId,
                istek.GirisKoliId);
        }
        catch (MultipleOpenPackagesFoundException ex)
        {
            return BirdenFazlaAcikGirisKoliPaletCevabi(ex, istek.GirisKoliId, istek.GirisPaletId);
        }

        var fis = manager.Get();

        DepoTransferFisiGoruntuleSatirIslemCevap cevap = new()
        {
            Fis = fis,
            SatirIndeks = fis.Satirlar.IndexOf(yeniSatirModeller.First())
        };

        return cevap;
    }

    /// <summary>
    /// Deletes the line at the given index. The response carries only the slip, with no
    /// SatirIndeks.
    /// </summary>
    [HttpPatch("Goruntule/Sil/Satir")]
    public ActionResult<DepoTransferFisiGoruntuleSatirIslemCevap> GoruntuleSatirSil(DepoTransferFisiGoruntuleSatirIstek istek)
    {
        VELNONIXApiClient? velnonixApiClient = _selnotia.GetVELNONIXApiClientOrDefault(ERPVeritabani, FirmaNo, DonemNo);
        DepoTransferFisiManager manager = new(
            _selnotia,
            velnonixApiClient,
            istek.Fis,
            IsTerminal,
            KullaniciId);
        manager.SatirSil(istek.SatirIndeks);

        DepoTransferFisiGoruntuleSatirIslemCevap cevap = new()
        {
            Fis = manager.Get()
        };

        return cevap;
    }

    /// <summary>
    /// Changes the unit of one line to the id in Deger and returns the slip itself, not a response
    /// wrapper.
    /// </summary>
    [HttpPatch("Goruntule/Degistir/Birim")]
    public DepoTransferFisi GoruntuleDegistirBirim(DepoTransferFisiGoruntuleSatirDegistirIstek<int> istek)
    {
        VELNONIXApiClient? velnonixApiClient = _selnotia.GetVELNONIXApiClientOrDefault(ERPVeritabani, FirmaNo, DonemNo);
        DepoTransferFisiManager manager = new(
            _selnotia,
            velnonixApiClient,
            istek.Fis,
            IsTerminal,
            KullaniciId);
        manager.BirimDegistir(istek.SatirIndeks, istek.Deger);

        return manager.Get();
    }

    /// <summary>
    /// Sets one line's quantity to Deger through the manager and returns the resulting slip.
    /// </summary>
    [HttpPatch("Goruntule/Degistir/Miktar")]
    public DepoTransferFisi GoruntuleDegistirMiktar(DepoTransferFisiGoruntuleSatirDegistirIstek<double> istek)
    {
        VELNONIXApiClient? velnonixApiClient = _selnotia.GetVELNONIXApiClientOrDefault(ERPVeritabani, FirmaNo, DonemNo);
        DepoTransferFisiManager manager = new(
            _selnotia,
            velnonixApiClient,
            istek.Fis,
            IsTerminal,
            KullaniciId);
        manager.MiktarDegistir(istek.SatirIndeks, istek.Deger);

        return manager.Get();
    }
}
