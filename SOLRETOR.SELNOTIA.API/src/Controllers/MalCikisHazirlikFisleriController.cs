/*
 * Serves the HTTP endpoints for goods-out preparation slips: listing, fetching, creating,
 * updating, deleting and changing their status, plus editing a slip held by the client before it
 * is saved. Each stored-slip action checks that the slip's ERP database, firm and period match the
 * caller's, and rejects it otherwise. The editing endpoints take the whole slip in the request and
 * wrap it in a MalCikisHazirlikFisiManager. They take row signatures before any change, apply one
 * edit, pass the signatures to TaslagaKaydet with the API version and send back the resulting
 * slip. Save, update and delete write inside a unit-of-work transaction, which is rolled back and
 * the exception rethrown on any failure.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.API.Controllers;
using SOLRETOR.SELNOTIA.API.Utils;
using SOLRETOR.SELNOTIA.ApplicationCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Attributes;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;
using SOLRETOR.SELNOTIA.Infrastructure.Managers;
using SOLRETOR.SELNOTIA.Infrastructure.Validators;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.API.Models;
using System.Text.Json;

namespace SOLRETOR.SELNOTIA.API.Controllers;

public class MalCikisHazirlikFisleriController : SELNOTIAControllerBase
{
    private readonly SELNOTIAUnitOfWork _selnotia;
    private readonly ILogger<MalCikisHazirlikFisleriController> _logger;
    /// <summary>
    /// Both dependencies come from the caller; the unit of work is the only path to the local slip
    /// store, the ERP contexts and the service layer used below.
    /// </summary>
    public MalCikisHazirlikFisleriController(SELNOTIAUnitOfWork selnotia,
        ILogger<MalCikisHazirlikFisleriController> logger)
    {
        _selnotia = selnotia;
        _logger = logger;
    }

    [HttpGet]
    [KullaniciIslem(KullaniciIslemTuru.MalCikisHazirlikFisiGoruntule)]
    public List<MalCikisHazirlikFisi> Get([FromQuery] MalCikisHazirlikFisiFiltre filtre)
    {
        // Only terminal clients with no explicit sort get the user's listing preference; a sort
        // sent by the client is never overridden.
        if (!filtre.Sirala.HasValue && IsTerminal)
        {
            KullaniciParametreleri parametreler = _selnotia.KullaniciParametreleriniAl(KullaniciId);
            // With the newest-first preference, the filter is set to creation date descending; any
            // other preference leaves the filter as received.
            if (parametreler.TerminalFisListelemeTuru == TerminalFisListelemeTuru.YenidenEskiye)
            {
                filtre.Sirala = MalCikisHazirlikFisiSiralamaAlani.OlusturmaTarihi;
                filtre.SiralamaTuru = SiralamaTuru.Azalan;
            }
        }

        return _selnotia.MalCikisHazirlikFisiDb.Bul(ERPVeritabani, FirmaNo, DonemNo, filtre);
    }

    [HttpGet("{id}")]
    [KullaniciIslem(KullaniciIslemTuru.MalCikisHazirlikFisiGoruntule)]
    public ActionResult<MalCikisHazirlikFisi> IdIleBul(int id)
    {
        // A missing slip gets a 400 response with a message rather than a null body.
        MalCikisHazirlikFisi? fis = _selnotia.MalCikisHazirlikFisiDb.IdIleBul(id);
        if (fis == null)
        {
            return BadRequest("Fiş bulunamadı");
        }

        // All three context values must equal the caller's, so a slip stored under another firm or
        // period cannot be read through this id.
        if (fis.ERPVeritabani != ERPVeritabani ||
            fis.FirmaNo != FirmaNo ||
            fis.DonemNo != DonemNo)
        {
            return BadRequest("Firma/Dönem hatalı");
        }

        // Records the slip number as the description of the current user action before the slip is
        // returned.
        KullaniciIslemAciklamaAta($"Fiş No: {fis.FisNo}");

        return Ok(fis);
    }

    [HttpPost("Olustur/Yeni")]
    public MalCikisHazirlikFisi YeniHazirlikFisiOlustur()
    {
        // Builds a blank slip in the caller's context with status Hazirlaniyor and returns it
        // without storing anything; it is saved only when the client posts it to Kaydet.
        MalCikisHazirlikFisi fis = new MalCikisHazirlikFisi();
        fis.ERPVeritabani = ERPVeritabani;
        fis.FirmaNo = FirmaNo;
        fis.DonemNo = DonemNo;
        fis.FisTarihi = DateTime.Now;
        fis.Durum = MalCikisHazirlikFisiDurumu.Hazirlaniyor;
        // The number is "HZF" followed by 12 digits of local time, two each for year, month, day,
        // hour, minute and second. Two calls in the same second get the same number, and Kaydet
        // then rejects the second save as a duplicate.
        fis.FisNo = "HZF" + DateTime.Now.ToString("yyMMddHHmmss");
        return fis;
    }

    [HttpPost]
    [KullaniciIslem(KullaniciIslemTuru.MalCikisHazirlikFisiEkle)]
    public async Task<ActionResult> Kaydet(MalCikisHazirlikFisi fis)
    {
        // Logs the whole request slip as JSON at debug level, before any check runs.
        _logger.LogDebug($"Request Kaydet: {JsonSerializer.Serialize(fis)}");

        // The slip number must be new in the local store.
        MalCikisHazirlikFisi? kontrolFis = _selnotia.MalCikisHazirlikFisiDb.FisNoIleBul(fis.FisNo);
        if (kontrolFis != null)
        {
            return BadRequest(fis.FisNo + " fiş numarası ile bir fiş zaten mevcut");
        }

        // The number must also be free in the ERP period's stock slip table, reached through the
        // caller's database, firm and period in turn.
        SOLRETOR.Logo.Models.LG_FFF_PP_STFICHE? erpFis = _selnotia.GetERPContext(ERPVeritabani).GetFirmContext(FirmaNo).GetPeriodContext(DonemNo).STFICHE.FisNumarasiIleBul(fis.FisNo);
        if (erpFis != null)
        {
            return BadRequest(fis.FisNo + " fiş numarası ile bir fiş ERP programında zaten mevcut");
        }

        // A slip with a null or empty row list is rejected before the manager and validator see
        // it.
        if (fis.Satirlar == null ||
            fis.Satirlar.Any() == false)
        {
            return BadRequest("Fiş satırı eklenmesi gerekmektedir.");
        }

        // Filling the item tracking data comes before validation, so the validator checks the rows
        // with that data already on them.
        MalCikisHazirlikFisiManager manager = new MalCikisHazirlikFisiManager(_selnotia, fis, IsTerminal, KullaniciId);
        manager.MalzemeIzlemeHareketiBilgileriniDoldur();

        MalCikisHazirlikFisiValidator validator = new MalCikisHazirlikFisiValidator(_selnotia, fis, KullaniciId);
        List<string> hatalar = validator.KayitIslemiHatalariniAl();
        if (hatalar.Count > 0)
        {
            return BadRequest(hatalar);
        }

        // The context is set from the caller only after validation and overwrites whatever the
        // request carried.
        fis.ERPVeritabani = ERPVeritabani;
        fis.FirmaNo = FirmaNo;
        fis.DonemNo = DonemNo;
        // The header and every row get their record info from the same base-class helper, each
        // with its own Id.
        KayitBilgisiGuncelle(fis.Id, fis);
        fis.Satirlar.ForEach(x => KayitBilgisiGuncelle(x.Id, x));
        try
        {
            // The slip insert, the removal of this user's draft with the same number and the first
            // save all run in one transaction.
            _selnotia.BeginTransaction();
            _selnotia.MalCikisHazirlikFisiDb.Ekle(fis);
            _selnotia.ServiceContext.FisTaslagiService.FisNoIleSil(KullaniciId, FisTaslagiTuru.MalCikisHazirlikFisi, fis.FisNo);
            // The first save comes before the slip's Id is used as the action's source id and in
            // the shipment plan lookup, so both work from the stored slip.
            await _selnotia.SaveChangesAsync();
            
            KullaniciIslemKaynakIdAta(fis.Id);
            KullaniciIslemAciklamaAta($"Fiş No: {fis.FisNo}");

            // Each shipment plan linked to this slip has its out-status recomputed, then the
            // prepared goods-out slips are updated from this slip, and a second save writes those
            // changes before commit.
            List<SevkiyatPlaniFisi> sevkiyatPlaniFisleri = _selnotia.SevkiyatPlaniFisiDb.HazirlikFisiIdIleBul(fis.Id);
            foreach (SevkiyatPlaniFisi fisi in sevkiyatPlaniFisleri)
            {
                _selnotia.ServiceContext.SevkiyatPlaniFisiService.FisCikisDurumunuGuncelle(fisi.Id);
            }

            _selnotia.ServiceContext.MalCikisHazirlikFisiService.HazirlikYapilanMalCikisFisiAlanlariGuncelle(fis);
            await _selnotia.SaveChangesAsync();
            _selnotia.CommitTransaction();
            return Ok();
        }
        catch
        {
            // Any failure after the transaction starts, including either save, rolls everything
            // back and rethrows to the caller.
            _selnotia.RollbackTransaction();
            throw;
        }
    }

    [HttpPut("{id}")]
    [KullaniciIslem(KullaniciIslemTuru.MalCikisHazirlikFisiDegistir)]
    public async Task<ActionResult> Guncelle(int id, MalCikisHazirlikFisi fis)
    {
        _logger.LogDebug($"Request Guncelle ({id}): {JsonSerializer.Serialize(fis)}");

        // The route id and the body's Id must match, so the body cannot redirect the update to
        // another slip.
        if (id != fis.Id)
        {
            return BadRequest("Id ile fis.id aynı değil");
        }

        MalCikisHazirlikFisi? mevcutFis = _selnotia.MalCikisHazirlikFisiDb.IdIleBul(id);
        if (mevcutFis == null)
        {
            return BadRequest("Fiş bulunamadı");
        }

        // The check runs on the stored slip, not the body, so a body claiming a different context
        // cannot move a slip out of another firm or period.
        if (mevcutFis.ERPVeritabani != ERPVeritabani ||
            mevcutFis.FirmaNo != FirmaNo ||
            mevcutFis.DonemNo != DonemNo)
        {
            return BadRequest("Firma/Dönem hatalı");
        }

        // Unlike Kaydet, the context is set before the manager and validator run, so both see the
        // caller's values.
        fis.ERPVeritabani = ERPVeritabani;
        fis.FirmaNo = FirmaNo;
        fis.DonemNo = DonemNo;

        SistemParametreleri sistemParametreleri = _selnotia.SistemParametreleriniAl(ERPVeritabani, FirmaNo, DonemNo);

        MalCikisHazirlikFisiManager manager = new MalCikisHazirlikFisiManager(_selnotia, fis, IsTerminal, KullaniciId);
        manager.MalzemeIzlemeHareketiBilgileriniDoldur();

        MalCikisHazirlikFisiValidator validator = new MalCikisHazirlikFisiValidator(_selnotia, fis, KullaniciId);
        List<string> hatalar = validator.KayitIslemiHatalariniAl();
        if (hatalar.Count > 0)
        {
            return BadRequest(hatalar);
        }

        // Record info is refreshed on the header and on each row, and rows added during editing
        // are included.
        KayitBilgisiGuncelle(fis.Id, fis);

        fis.Satirlar.ForEach(x => KayitBilgisiGuncelle(x.Id, x));

        try
        {
            _selnotia.BeginTransaction();
            // The manager's lock check runs inside the transaction before the write; if it throws,
            // the catch below rolls back.
            manager.KilitleriKontrolEt(); 
            // The stored rows are brought in line with the body's rows by adding, updating and
            // deleting, with the terminal flag passed along.
            _selnotia.MalCikisHazirlikFisiDb.EkleGuncelleSil(fis, IsTerminal);
            _selnotia.ServiceContext.FisTaslagiService.FisNoIleSil(KullaniciId, FisTaslagiTuru.MalCikisHazirlikFisi, fis.FisNo);
            await _selnotia.SaveChangesAsync();

            KullaniciIslemAciklamaAta($"Fiş No: {fis.FisNo}");

            // As in Kaydet, linked shipment plans and prepared goods-out slips are refreshed after
            // the first save and written by a second save.
            List<SevkiyatPlaniFisi> sevkiyatPlaniFisleri = _selnotia.SevkiyatPlaniFisiDb.HazirlikFisiIdIleBul(fis.Id);
            foreach (SevkiyatPlaniFisi fisi in sevkiyatPlaniFisleri)
            {
                _selnotia.ServiceContext.SevkiyatPlaniFisiService.FisCikisDurumunuGuncelle(fisi.Id);
            }

            _selnotia.ServiceContext.MalCikisHazirlikFisiService.HazirlikYapilanMalCikisFisiAlanlariGuncelle(fis);
            await _selnotia.SaveChangesAsync();
            _selnotia.CommitTransaction();
            return Ok();
        }
        catch
        {
            _selnotia.RollbackTransaction();
            throw;
        }
    }

    [HttpDelete("{id}")]
    [KullaniciIslem(KullaniciIslemTuru.MalCikisHazirlikFisiSil)]
    public async Task<ActionResult> Sil(int id)
    {
        MalCikisHazirlikFisi? fis = _selnotia.MalCikisHazirlikFisiDb.IdIleBul(id);
        if (fis == null)
        {
            return BadRequest("Fiş bulunamadı");
        }

        if (fis.ERPVeritabani != ERPVeritabani ||
            fis.FirmaNo != FirmaNo ||
            fis.DonemNo != DonemNo)
        {
            return BadRequest("Firma/Dönem hatalı");
        }

        // Delete has its own validator rule set, separate from the one used on save and update.
        MalCikisHazirlikFisiValidator validator = new MalCikisHazirlikFisiValidator(_selnotia, fis, KullaniciId);
        List<string> hatalar = validator.FisSilmeIslemiHatalariniAl();
        if (hatalar.Count > 0)
        {
            return BadRequest(hatalar);
        }

        try
        {
            _selnotia.BeginTransaction();
            // Linked shipment plans are collected before the slip is removed, so the list shows
            // the links as they stood; each is refreshed after the save.
            List<SevkiyatPlaniFisi> sevkiyatPlaniFisleri = _selnotia.SevkiyatPlaniFisiDb.HazirlikFisiIdIleBul(fis.Id);
            _selnotia.MalCikisHazirlikFisiDb.Sil(fis);
            // Save and update clear only the current user's draft; here the call gets only the
            // type and number, not a user id.
            _selnotia.ServiceContext.FisTaslagiService.FisNoIleTumunuSil(FisTaslagiTuru.MalCikisHazirlikFisi, fis.FisNo);
            await _selnotia.SaveChangesAsync();
            KullaniciIslemAciklamaAta($"Fiş No: {fis.FisNo}");
            foreach (SevkiyatPlaniFisi sevkiyatPlaniFisi in sevkiyatPlaniFisleri)
            {
                _selnotia.ServiceContext.SevkiyatPlaniFisiService.FisCikisDurumunuGuncelle(sevkiyatPlaniFisi.Id);
            }
            _selnotia.CommitTransaction();
            return Ok();
        }
        catch
        {
            _selnotia.RollbackTransaction();
            throw;
        }
    }

    [HttpPatch("Durum/Hazirla")]
    public async Task<TopluIslemSonuc> TopluDurumDegistir([FromBody] List<int> idList)
    {
        // Each id is handled on its own, and failures are counted and reported rather than
        // aborting the batch.
        TopluIslemSonuc sonuc = new TopluIslemSonuc();
        foreach (var id in idList)
        {
            try
            {
                // A missing slip or a context mismatch throws and lands in the catch below, which
                // counts it as failed with a generic message and logs the detail.
                MalCikisHazirlikFisi? fis = _selnotia.MalCikisHazirlikFisiDb.IdIleBul(id);
                if (fis == null)
                {
                    throw new InvalidOperationException($"Mal çıkış hazırlık fişi bulunamadı. Id: {id}");
                }

                if (fis.ERPVeritabani != ERPVeritabani ||
                    fis.FirmaNo != FirmaNo ||
                    fis.DonemNo != DonemNo)
                {
                    throw new InvalidOperationException($"Firma/Dönem hatalı. Id: {id}");
                }

                // A slip already prepared is counted as failed but not logged as an error. If the
                // list holds an id twice, the first occurrence marks it prepared and the second is
                // counted as failed.
                if (fis.Durum == MalCikisHazirlikFisiDurumu.Hazirlandi)
                {
                    sonuc.BasarisizAdet++;
                    sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş zaten hazırlandığı için işlem yapılmadı");
                    continue;
                }

                fis.Durum = MalCikisHazirlikFisiDurumu.Hazirlandi;
                _selnotia.MalCikisHazirlikFisiDb.Guncelle(fis);
                // Each slip is saved on its own with no surrounding transaction, so slips done
                // before a later failure stay prepared.
                await _selnotia.SaveChangesAsync();
                sonuc.BasariliAdet++;
                sonuc.Mesajlar.Add($"{fis.FisNo} (#{fis.Id}) numaralı fiş hazırlandı durumuna alındı.");
            }
            catch (Exception ex)
            {
                sonuc.BasarisizAdet++;
                sonuc.Mesajlar.Add($"#{id} referanslı fiş hazırlandı durumuna alınamadı");
                _logger.LogError(ex, $"#{id} referanslı fiş hazırlandı durumuna alınırken beklenmeyen bir hata oluştu.");
            }
        }

        return sonuc;
    }

    [HttpPatch("{id}/Durum/Hazirlaniyor")]
    public ActionResult DurumDegistir(int id)
    {
        // Sets a single slip back to Hazirlaniyor. A missing id throws instead of returning 400,
        // while a context mismatch returns 400.
        MalCikisHazirlikFisi? fis = _selnotia.MalCikisHazirlikFisiDb.IdIleBul(id);
        if (fis == null)
        {
            throw new InvalidOperationException($"Mal çıkış hazırlık fişi bulunamadı. Id: {id}");
        }

        if (fis.ERPVeritabani != ERPVeritabani ||
            fis.FirmaNo != FirmaNo ||
            fis.DonemNo != DonemNo)
        {
            return BadRequest("Firma/Dönem hatalı");
        }

        fis.Durum = MalCikisHazirlikFisiDurumu.Hazirlaniyor;
        _selnotia.MalCikisHazirlikFisiDb.Guncelle(fis);
        _selnotia.SaveChanges();

        return Ok();
    }

    [HttpPatch("Goruntule/Ekle/Satir/MalCikis")]
    public ActionResult<MalCikisHazirlikFisiGoruntuleSatirIslemCevap> GoruntuleSatirEkle(MalCikisHazirlikFisiGoruntuleSatirMalCikisEkleIstek istek)
    {
        // Duplicate ids are removed first; for example, a request of [5, 5, 7] becomes [5, 7].
        List<int> malCikisFisIdleri = istek.MalCikisFisIdleri.Distinct().ToList();

        MalCikisFisiFiltre hazirlikIdFiltre = new MalCikisFisiFiltre()
        {
            Idler = malCikisFisIdleri,
            HazirlikFisindeKullanildi = true,
        };

        // The request is rejected if any of the goods-out slips is already used in a preparation
        // slip, and the next check does the same for loading slips.
        List<MalCikisFisi> hazirlikFisindeKullanilanlar = _selnotia.MalCikisFisiDb.Bul(ERPVeritabani, FirmaNo, DonemNo, hazirlikIdFiltre);
        if (hazirlikFisindeKullanilanlar.Count > 0)
        {
            return BadRequest("Bazı mal çıkış fişleri hazırlık fişinde daha önce kullanılmıştır.");
        }

        MalCikisFisiFiltre yuklemeIdFiltre = new MalCikisFisiFiltre()
        {
            Idler = malCikisFisIdleri,
            YuklemeFisindeKullanildi = true,
        };

        List<MalCikisFisi> yuklemeFisindeKullanilanlar = _selnotia.MalCikisFisiDb.Bul(ERPVeritabani, FirmaNo, DonemNo, yuklemeIdFiltre);
        if (yuklemeFisindeKullanilanlar.Count > 0)
        {
            return BadRequest("Bazı mal çıkış fişleri yükleme fişinde daha önce kullanılmıştır.");
        }

        MalCikisHazirlikFisiManager manager = new MalCikisHazirlikFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
        // Row signatures are taken before any change, so TaslagaKaydet receives the rows as they
        // were on arrival.
        Dictionary<int, string> satirHashleri = manager.SatirImzalariniAl();

        MalCikisHazirlikFisiGoruntuleSatirIslemCevap cevap = new MalCikisHazirlikFisiGoruntuleSatirIslemCevap();

        // Girilen fişlerin zaten satırlarda eklenmediğinden emin ol
        List<int> zatenSatirdaEklenmisFisIdleri = manager.Get().Satirlar.Select(s => s.MalCikisFisSatiri.FisId).Distinct().ToList();
        List<int> tekrarEdenFisler = malCikisFisIdleri.Intersect(zatenSatirdaEklenmisFisIdleri).ToList();
        if (tekrarEdenFisler.Count > 0)
        {
            List<string> tekrarEdenFisNolar = manager.Get().Satirlar.Where(s => tekrarEdenFisler.Contains(s.MalCikisFisSatiri.FisId)).Select(s => s.MalCikisFisSatiri.Fis.FisNo).Distinct().ToList();
            string tekrarEdenlerJoin = string.Join(", ", tekrarEdenFisNolar);
            return BadRequest("Aşağıdaki mal çıkış fişleri satırlarda zaten mevcut: " + tekrarEdenlerJoin);
        }

        // New rows are added only after every check has passed, so a rejected request changes
        // nothing and saves no draft.
        List<MalCikisHazirlikFisSatiri> eklenenSatirlar = manager.SatirEkle(malCikisFisIdleri);

        manager.TaslagaKaydet(satirHashleri, VersionInfo.GetAPIVersion());
        cevap.Fis = manager.Get();
        // The index of the first added row is looked up in the returned slip, so the client can
        // move to it.
        cevap.SatirIndeks = cevap.Fis.Satirlar.IndexOf(eklenenSatirlar.First());
        return cevap;
    }

    [HttpPatch("Goruntule/Ekle/Satir/SevkiyatPlani")]
    public ActionResult<MalCikisHazirlikFisiGoruntuleSatirIslemCevap> GoruntuleSatirEkle(MalCikisHazirlikFisiGoruntuleSatirSevkiyatPlaniEkleIstek istek)
    {
        // Adds rows from shipment plans. The plans are checked with the TumMalCikisFisleri
        // filters, then resolved to their goods-out slips, which then follow the same path as the
        // goods-out endpoint above.
        List<int> sevkiyatPlaniFisIdleri = istek.SevkiyatPlaniFisIdleri.Distinct().ToList();

        SevkiyatPlaniFisiFiltre hazirlikIdFiltre = new SevkiyatPlaniFisiFiltre()
        {
            Idler = sevkiyatPlaniFisIdleri,
            TumMalCikisFisleriHazirlikFisindeKullanildi = true,
        };

        List<SevkiyatPlaniFisi> hazirlikFisindeKullanilanlar = _selnotia.SevkiyatPlaniFisiDb.Bul(ERPVeritabani, FirmaNo, DonemNo, hazirlikIdFiltre);
        if (hazirlikFisindeKullanilanlar.Count > 0)
        {
            return BadRequest("Bazı sevkiyat planı fişleri hazırlık fişinde daha önce kullanılmıştır.");
        }

        SevkiyatPlaniFisiFiltre yuklemeIdFiltre = new SevkiyatPlaniFisiFiltre()
        {
            Idler = sevkiyatPlaniFisIdleri,
            TumMalCikisFisleriYuklemeFisindeKullanildi = true,
        };

        List<SevkiyatPlaniFisi> yuklemeFisindeKullanilanlar = _selnotia.SevkiyatPlaniFisiDb.Bul(ERPVeritabani, FirmaNo, DonemNo, yuklemeIdFiltre);
        if (yuklemeFisindeKullanilanlar.Count > 0)
        {
            return BadRequest("Bazı sevkiyat planı fişleri yükleme fişinde daha önce kullanılmıştır.");
        }

        MalCikisFisiFiltre filtre = new MalCikisFisiFiltre()
        {
            SevkiyatPlaniFisiIdleri = sevkiyatPlaniFisIdleri,
        };

        // The goods-out slips under the given plans are fetched in the caller's context, and their
        // ids are used both for the duplicate check and for adding rows.
        List<MalCikisFisi> fisler = _selnotia.MalCikisFisiDb.Bul(ERPVeritabani, FirmaNo, DonemNo, filtre);
        List<int> malCikisFisIdleri = fisler.Select(fis => fis.Id).ToList();
        
        MalCikisHazirlikFisiManager manager = new MalCikisHazirlikFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
        Dictionary<int, string> satirHashleri = manager.SatirImzalariniAl();

        MalCikisHazirlikFisiGoruntuleSatirIslemCevap cevap = new MalCikisHazirlikFisiGoruntuleSatirIslemCevap();

        // Girilen fişlerin zaten satırlarda eklenmediğinden emin ol
        List<int> zatenSatirdaEklenmisFisIdleri = manager.Get().Satirlar.Select(s => s.MalCikisFisSatiri.FisId).Distinct().ToList();
        List<int> tekrarEdenFisler = malCikisFisIdleri.Intersect(zatenSatirdaEklenmisFisIdleri).ToList();
        if (tekrarEdenFisler.Count > 0)
        {
            // The numbers listed in the error are those of the goods-out slips already on the
            // rows, not the plan numbers.
            List<string> tekrarEdenFisNolar = manager.Get().Satirlar.Where(s => tekrarEdenFisler.Contains(s.MalCikisFisSatiri.FisId)).Select(s => s.MalCikisFisSatiri.Fis.FisNo).Distinct().ToList();
            string tekrarEdenlerJoin = string.Join(", ", tekrarEdenFisNolar);
            return BadRequest("Aşağıdaki sevkiyat planı fişleri satırlarda zaten mevcut: " + tekrarEdenlerJoin);
        }

        List<MalCikisHazirlikFisSatiri> eklenenSatirlar = manager.SatirEkle(malCikisFisIdleri);

        manager.TaslagaKaydet(satirHashleri, VersionInfo.GetAPIVersion());
        cevap.Fis = manager.Get();
        cevap.SatirIndeks = cevap.Fis.Satirlar.IndexOf(eklenenSatirlar.First());
        return cevap;
    }

    [HttpPatch("Goruntule/Cikar/Satir")]
    public ActionResult<MalCikisHazirlikFisiGoruntuleSatirIslemCevap> GoruntuleSatirCikar(MalCikisHazirlikFisiGoruntuleSatirCikarIstek istek)
    {
        MalCikisHazirlikFisiManager manager = new MalCikisHazirlikFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
        Dictionary<int, string> satirHashleri = manager.SatirImzalariniAl();

        MalCikisHazirlikFisiGoruntuleSatirIslemCevap cevap = new MalCikisHazirlikFisiGoruntuleSatirIslemCevap();

        // Takes the listed items out by the requested quantity, scoped by customer and delivery
        // address. No row index is set on this response.
        manager.MalzemeCikar(istek.MalzemeIdleri, istek.Miktar, istek.CariId, istek.SevkiyatAdresiId);

        manager.TaslagaKaydet(satirHashleri, VersionInfo.GetAPIVersion());
        cevap.Fis = manager.Get();
        return cevap;
    }

    [HttpPatch("Goruntule/Sil/Satir")]
    public ActionResult<MalCikisHazirlikFisiGoruntuleSatirIslemCevap> GoruntuleSatirSil(MalCikisHazirlikFisiGoruntuleSatirSilMalCikisFisiIstek istek)
    {
        MalCikisHazirlikFisiManager manager = new MalCikisHazirlikFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
        Dictionary<int, string> satirHashleri = manager.SatirImzalariniAl();

        // Removes the row at the given position in the slip sent by the client; signatures were
        // taken before the removal.
        manager.SatirSil(istek.SatirIndeksi);

        MalCikisHazirlikFisiGoruntuleSatirIslemCevap cevap = new MalCikisHazirlikFisiGoruntuleSatirIslemCevap();

        manager.TaslagaKaydet(satirHashleri, VersionInfo.GetAPIVersion());
        cevap.Fis = manager.Get();
        return cevap;
    }

    [HttpPatch("Goruntule/Ekle/Satir/Barkod")]
    public ActionResult<MalCikisHazirlikFisiGoruntuleSatirIslemCevap> GoruntuleBarkodIleSatirEkle(MalCikisHazirlikFisiGoruntuleSatirEkleBarkodIstek istek)
    {
        // An empty or whitespace-only barcode is rejected before the manager is built.
        if (String.IsNullOrWhiteSpace(istek.Barkod))
        {
            return BadRequest("Barkod gereklidir");
        }

        MalCikisHazirlikFisiManager manager = new MalCikisHazirlikFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
        Dictionary<int, string> satirHashleri = manager.SatirImzalariniAl();

        MalCikisHazirlikFisiGoruntuleSatirIslemCevap cevap = new MalCikisHazirlikFisiGoruntuleSatirIslemCevap();
        
        try
        {
            KullaniciParametreleri parametreler = _selnotia.KullaniciParametreleriniAl(KullaniciId);
            // A template id above zero in the request wins. Null or zero falls back to the user's
            // parameter; for example, a request with 0 uses MalCikisHazirlikFisiBarkodSablonuId.
            int? barkodSablonuId = istek.BarkodSablonuId > 0 ? istek.BarkodSablonuId : parametreler.MalCikisHazirlikFisiBarkodSablonuId;
            // On add, the stock location is chosen automatically; the removal endpoint below does
            // not set this option.
            MalCikisHazirlikFisSatiri satir = manager.BarkodIleMiktarEkle(istek.Barkod, istek.Miktar, barkodSablonuId, new MalCikisHazirlikFisiManagerSatirMiktarEkleBilgiler
            {
                CariId = istek.CariId,
                SevkiyatAdresiId = istek.SevkiyatAdresiId,
                KoliId = istek.KoliId,
                PaletId = istek.PaletId,
                SatirTuru = istek.SatirTuru,
                SELNOTIAStokYeriOtomatikSec = true
            });
            // The draft is saved only when the add succeeds; on the exception below nothing is
            // saved.
            manager.TaslagaKaydet(satirHashleri, VersionInfo.GetAPIVersion());
            cevap.Fis = manager.Get();
            cevap.SatirIndeks = cevap.Fis.Satirlar.IndexOf(satir);
            return Ok(cevap);
        }
        catch (MultipleOpenPackagesFoundException ex)
        {
            cevap.Sonuc = MalCikisHazirlikFisiGoruntuleSatirIslemCevapSonuc.BirdenFazlaAcikKoliVeyaPaletVar;
            cevap.HataMesaji = ex.Message;
            cevap.AcikKoliler = ex.AcikKoliler;
            cevap.AcikPaletler = ex.AcikPaletler;
            cevap.SecilenKoliId = istek.KoliId;
            cevap.SecilenPaletId = istek.PaletId;
            return Ok(cevap);
        }
    }

    [HttpPatch("Goruntule/Cikar/Satir/Barkod")]
    public ActionResult<MalCikisHazirlikFisiGoruntuleSatirIslemCevap> GoruntuleBarkodIleSatirCikar(MalCikisHazirlikFisiGoruntuleSatirCikarBarkodIstek istek)
    {
        if (String.IsNullOrWhiteSpace(istek.Barkod))
        {
            return BadRequest("Barkod gereklidir");
        }

        MalCikisHazirlikFisiManager manager = new MalCikisHazirlikFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
        Dictionary<int, string> satirHashleri = manager.SatirImzalariniAl();
        MalCikisHazirlikFisiGoruntuleSatirIslemCevap cevap = new MalCikisHazirlikFisiGoruntuleSatirIslemCevap();

        try
        {
            KullaniciParametreleri parametreler = _selnotia.KullaniciParametreleriniAl(KullaniciId);
            int? barkodSablonuId = istek.BarkodSablonuId > 0 ? istek.BarkodSablonuId : parametreler.MalCikisHazirlikFisiBarkodSablonuId;
            // Mirrors the barcode add: same template fallback and package handling, but it removes
            // quantity instead of adding it.
            MalCikisHazirlikFisSatiri satir = manager.BarkodIleMalzemeCikar(istek.Barkod, istek.Miktar, barkodSablonuId, new MalCikisHazirlikFisiManagerSatirMiktarEkleBilgiler
            {
                CariId = istek.CariId,
                SevkiyatAdresiId = istek.SevkiyatAdresiId,
                KoliId = istek.KoliId,
                PaletId = istek.PaletId,
                SatirTuru = istek.SatirTuru
            });
            manager.TaslagaKaydet(satirHashleri, VersionInfo.GetAPIVersion());
            cevap.Fis = manager.Get();
            cevap.SatirIndeks = cevap.Fis.Satirlar.IndexOf(satir);
            return Ok(cevap);
        }
        catch (MultipleOpenPackagesFoundException ex)
        {
            cevap.Sonuc = MalCikisHazirlikFisiGoruntuleSatirIslemCevapSonuc.BirdenFazlaAcikKoliVeyaPaletVar;
            cevap.HataMesaji = ex.Message;
            cevap.AcikKoliler = ex.AcikKoliler;
            cevap.AcikPaletler = ex.AcikPaletler;
            cevap.SecilenKoliId = istek.KoliId;
            cevap.SecilenPaletId = istek.PaletId;
            return Ok(cevap);
        }
    }

    [HttpPatch("Goruntule/Ekle/Toplu/PaletKoli")]
    public ActionResult<MalCikisHazirlikFisiGoruntuleSatirIslemCevap> GoruntulePaletKoliNumarasiIleTopluEkle(MalCikisHazirlikFisiGoruntuleTopluEklePaletKoliNumarasiIstek istek)
    {
        // A null request or an empty index list is rejected before any edit.
        if (istek?.SatirIndeksleri == null || istek.SatirIndeksleri.Count == 0)
        {
            return BadRequest("Satır seçimi gereklidir");
        }

        MalCikisHazirlikFisiManager manager = new MalCikisHazirlikFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
        Dictionary<int, string> satirHashleri = manager.SatirImzalariniAl();
        MalCikisHazirlikFisiGoruntuleSatirIslemCevap cevap = new MalCikisHazirlikFisiGoruntuleSatirIslemCevap();

        try
        {
            // Assigns a pallet or box to the selected rows according to the assignment type. The
            // first returned row, or null when none are returned, decides the index sent back.
            List<MalCikisHazirlikFisSatiri> eklenenSatirlar = manager.SatirlaraPaletKoliAta(istek.SatirIndeksleri, istek.PaletKoliAtamaTuru, istek.PaletId, istek.KoliId);
            MalCikisHazirlikFisSatiri? satir = eklenenSatirlar.FirstOrDefault();
            manager.TaslagaKaydet(satirHashleri, VersionInfo.GetAPIVersion());
            cevap.Fis = manager.Get();
            // IndexOf returns -1 when the row is not in the list, so the client gets -1 when no
            // row was returned.
            cevap.SatirIndeks = cevap.Fis.Satirlar.IndexOf(satir);
            return Ok(cevap);
        }
        catch (MultipleOpenPackagesFoundException ex)
        {
            cevap.Sonuc = MalCikisHazirlikFisiGoruntuleSatirIslemCevapSonuc.BirdenFazlaAcikKoliVeyaPaletVar;
            cevap.HataMesaji = ex.Message;
            cevap.AcikKoliler = ex.AcikKoliler;
            cevap.AcikPaletler = ex.AcikPaletler;
            return Ok(cevap);
        }
    }

    [HttpPatch("Goruntule/Degistir/Miktar")]
    public MalCikisHazirlikFisi GoruntuleDegistirMiktar(MalCikisHazirlikFisiGoruntuleSatirDegistirIstek<double> istek)
    {
        MalCikisHazirlikFisiManager manager = new MalCikisHazirlikFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
        Dictionary<int, string> satirHashleri = manager.SatirImzalariniAl();
        
        // Sets the quantity of the row at the given index. The slip is returned directly, without
        // the row-index wrapper the other editing endpoints use.
        manager.MiktarDegistir(istek.SatirIndeks, istek.Deger);

        manager.TaslagaKaydet(satirHashleri, VersionInfo.GetAPIVersion());
        return manager.Get();
    }

}
