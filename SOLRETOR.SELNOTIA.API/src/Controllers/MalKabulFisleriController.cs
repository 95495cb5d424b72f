/*
 * Exposes the goods receipt slip endpoints. Each endpoint is scoped to the caller's ERP database,
 * firm and period, and each looks up or saves slips through the shared unit of work. Plain CRUD
 * and ERP posting go through the slip store and a service layer. The many `Goruntule` PATCH
 * endpoints are stateless edits: each takes the whole slip from the request, applies one change
 * through a fresh `MalKabulFisiManager`, recalculates, and returns the slip unsaved. Saving
 * happens only in `Kaydet` or `Guncelle`. Reversal deletes the ERP document inside an ERP
 * transaction that spans the SELNOTIA save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using SOLRETOR.SELNOTIA.API.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Attributes;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure;
using SOLRETOR.SELNOTIA.Infrastructure.Converters;
using SOLRETOR.SELNOTIA.Infrastructure.Managers;
using SOLRETOR.SELNOTIA.Infrastructure.Validators;

namespace SOLRETOR.SELNOTIA.API.Controllers;

/// <summary>
/// Endpoints for goods receipt slips. The caller's context (`ERPVeritabani`, `FirmaNo`, `DonemNo`,
/// `KullaniciId`, `IsTerminal`) comes from the base class and is applied to every lookup and save.
/// </summary>
public class MalKabulFisleriController : SELNOTIAControllerBase
{
    /// <summary>
    /// Unit of work shared by all actions. It gives access to the SELNOTIA slip stores, ERP
    /// contexts, parameters and services.
    /// </summary>
    private readonly SELNOTIAUnitOfWork _selnotia;
    private readonly ILogger<MalKabulFisleriController> _logger;

    public MalKabulFisleriController(SELNOTIAUnitOfWork selnotia, ILogger<MalKabulFisleriController> logger)
    {
        _selnotia = selnotia;
        _logger = logger;
    }

    [HttpGet]
    [KullaniciIslem(KullaniciIslemTuru.MalKabulFisiGoruntule)]
    public List<MalKabulFisi> Get([FromQuery] MalKabulFisiFiltre filtre)
    {
        // Lists slips, limited to the warehouses the user may view for receipts. The user's
        // parameters decide both the warehouse filter and the default ordering on terminals.
        var kullaniciParametre = _selnotia.KullaniciParametreleriniAl(KullaniciId);
        // Copies the permitted warehouse list, so assigning it to the filter below does not share
        // the parameter object's list.
        var yetkiliAmbarlar = kullaniciParametre.AmbarlarGirisGoruntule.Select(x => x).ToList();
        if (filtre.AmbarNolar.Any())
            filtre.AmbarNolar = filtre.AmbarNolar.Where(x => yetkiliAmbarlar.Contains(x)).ToList();
        else
            filtre.AmbarNolar = yetkiliAmbarlar;

        // The default order applies only when the client sent no sort, the caller is a terminal
        // and the user prefers newest first. In that case the slips are sorted by Id, descending.
        if (!filtre.Sirala.HasValue && IsTerminal &&
            kullaniciParametre.TerminalFisListelemeTuru == TerminalFisListelemeTuru.YenidenEskiye)
        {
            filtre.Sirala = MalKabulFisiSiralamaAlani.Id;
            filtre.SiralamaTuru = SiralamaTuru.Azalan;
        }

        return _selnotia.MalKabulFisiDb.Bul(ERPVeritabani, FirmaNo, DonemNo, filtre);
    }

    [HttpGet("{id}")]
    [KullaniciIslem(KullaniciIslemTuru.MalKabulFisiGoruntule)]
    public ActionResult<MalKabulFisi> IdIleBul(int id)
    {
        var fis = _selnotia.MalKabulFisiDb.IdIleBul(id);
        // A slip from another database, firm or period is refused, even if its Id exists.
        if (fis is null) return BadRequest("Fiş bulunamadı");
        if (fis.ERPVeritabani != ERPVeritabani || fis.FirmaNo != FirmaNo || fis.DonemNo != DonemNo)
            return BadRequest("Firma/Dönem hatalı");

        // Records the slip number and supplier in the user-operation log entry tied to the
        // `KullaniciIslem` attribute.
        KullaniciIslemAciklamaAta($"Fiş No: {fis.FisNo}. Cari: {fis.CariUnvan}");

        return Ok(fis);
    }

    [HttpPost("Olustur/Yeni")]
    public MalKabulFisi YeniMalKabulFisiOlustur()
    {
        // Builds an unsaved blank slip pre-filled from user and system parameters. It throws
        // `InvalidOperationException` when the user's default receiving warehouse is not among the
        // firm's warehouses.
        var parametreler = _selnotia.KullaniciParametreDb.ModelOlarakAl(KullaniciId);

        var divisionlar = _selnotia.GetERPContext(ERPVeritabani).CAPIDIV.FirmaNoIleBul(FirmaNo);
        var ambarlar = _selnotia.GetERPContext(ERPVeritabani).CAPIWHOUSE.FirmaNoIleBul(FirmaNo);
        var varsayilanAmbar = ambarlar.FirstOrDefault(x => x.NR == parametreler.VarsayilanGirisAmbari);
        if (varsayilanAmbar is null)
            throw new InvalidOperationException("Kullanıcı ambar parametresini kontrol ediniz");

        var parametre = _selnotia.SistemParametreleriniAl(ERPVeritabani, FirmaNo, DonemNo);

        var shipAgents = _selnotia.GetERPContext(ERPVeritabani).SHPAGENT.Bul();
        // `GetValueOrDefault` turns a missing default carrier into 0. Unless some carrier has that
        // reference, no match is found, so the slip gets a null carrier Id and an empty carrier
        // code.
        var shipAgent = shipAgents.FirstOrDefault(x => x.LOGICALREF == parametre.IrsaliyeTasiyiciVarsayilan.GetValueOrDefault());

        // `First` throws if no division matches the warehouse's division number.
        var ambarDivisionu = divisionlar.First(x => x.NR == varsayilanAmbar.DIVISNR);

        var fis = new MalKabulFisi
        {
            ERPVeritabani = ERPVeritabani,
            FirmaNo = FirmaNo,
            DonemNo = DonemNo,
            FisTarihi = DateTime.Now,
            Durum = MalKabulFisiDurumu.Beklemede,
            FisNo = "KMK" + DateTime.Now.ToString("yyMMddHHmmss"),
            DovizTuruSatirlar = parametre.ParaBirimi,
            SELNOTIAStokYeriKontrolTuru = parametre.VarsayilanSELNOTIAStokYeriKontrolTuru
        };
        // Derives the header currency kind and currency from the line currency kind in the system
        // parameters. Any kind not listed throws `NotImplementedException`. For `RaporlamaDovizi`
        // only the general kind is set, and `DovizTuru` keeps its default.
        switch (fis.DovizTuruSatirlar)
        {
            case DovizTuruSatirlar.YerelParaBirimi:
                fis.DovizTuruGenel = DovizTuruGenel.YerelParaBirimi;
                fis.DovizTuru = DovizTuru.YerelParaBirimi;
                break;
            case DovizTuruSatirlar.RaporlamaDovizi:
                fis.DovizTuruGenel = DovizTuruGenel.RaporlamaDovizi;
                break;
            case DovizTuruSatirlar.IslemDovizi:
                fis.DovizTuruGenel = DovizTuruGenel.YerelParaBirimi;
                fis.DovizTuru = DovizTuru.USD;
                break;
            case DovizTuruSatirlar.EURO:
                fis.DovizTuruGenel = DovizTuruGenel.IslemDovizi;
                fis.DovizTuru = DovizTuru.EUR;
                break;
            default:
                throw new NotImplementedException($"{fis.DovizTuruSatirlar} satır döviz türü tanımlı değil");
        }

        fis.IsyeriNo = ambarDivisionu.NR;
        fis.IsyeriAdi = ambarDivisionu.NAME;

        fis.AmbarNo = varsayilanAmbar.NR;
        fis.AmbarAdi = varsayilanAmbar.NAME;

        fis.TasiyiciId = shipAgent?.LOGICALREF;
        fis.TasiyiciKodu = shipAgent?.CODE ?? string.Empty;

        fis.Islem = parametreler.MalKabulFisiVarsayilanIslemTuru;

        return fis;
    }

    [HttpPost("Olustur/ERP/SatinalmaSiparisi")]
    public ActionResult<MalKabulFisi> SatinalmaSiparisindenMalKabulFisiOlustur(
        SatinalmaSiparisindenMalKabulFisiOlusturIstek istek)
    {
        // Builds or extends a receipt slip from ERP purchase orders. At least one order Id is
        // required.
        if (istek.Idler == null || istek.Idler.Count == 0) return BadRequest("Idler değeri gereklidir");

        var erpContext = _selnotia.GetERPContext(ERPVeritabani);
        var firmContext = erpContext.GetFirmContext(FirmaNo);
        var periodContext = firmContext.GetPeriodContext(DonemNo);

        // Duplicate Ids are removed first, so the count check below compares distinct Ids with
        // orders found.
        var siparisIdler = istek.Idler.Distinct().ToList();
        var fisler = new List<SOLRETOR.Logo.Models.LG_FFF_PP_ORFICHE>();
        foreach (var id in siparisIdler)
        {
            var fis = periodContext.ORFICHE.IdIleBul(id);
            // An Id with no order is skipped here. The count comparison afterwards then rejects
            // the whole request.
            if (fis is null) continue;

            // The payment plan and salesman are loaded only for positive references; zero or
            // negative references leave them unset.
            if (fis.PAYDEFREF > 0) fis.PAYPLANS = firmContext.PAYPLANS.IdIleBul(fis.PAYDEFREF);

            if (fis.SALESMANREF > 0) fis.SLSMAN = erpContext.SLSMAN.IdIleBul(fis.SALESMANREF);

            fisler.Add(fis);
        }

        if (siparisIdler.Count != fisler.Count) return BadRequest("Idler ile bulunan sipariş sayısı eşit değil");

        // Order lines are loaded only after every requested order is confirmed to exist.
        foreach (var fis in fisler) fis.Satirlar = periodContext.ORFLINE.FisIdIleBul(fis.LOGICALREF);

        var fisSatirReferanslari = fisler.SelectMany(x => x.Satirlar).Select(x => x.LOGICALREF).ToList();
        // Collects the quantities of these order lines already used on receipt slips in this
        // context. These are passed to the converter along with the orders.
        var siparisKullanilanMiktarlari =
            _selnotia.MalKabulFisSatiriDb.SiparisFisSatiriKullanilanMiktarlariBul(ERPVeritabani, FirmaNo, DonemNo,
                fisSatirReferanslari);

        var converter = new SiparisMalKabulFisi(_selnotia, ERPVeritabani, FirmaNo, DonemNo);
        MalKabulFisi malKabulFisi;
        // If the client's slip already has lines, the selected order lines are appended to it.
        // Otherwise a new slip is built from the orders, using the operation type from the
        // request.
        if (istek.MalKabulFisi.Satirlar.Any())
            malKabulFisi = converter.MevcutFiseEkle(istek.MalKabulFisi, fisler, istek.SatirIdleri, siparisKullanilanMiktarlari);
        else
            malKabulFisi = converter.Olustur(fisler, istek.SatirIdleri, siparisKullanilanMiktarlari, istek.MalKabulFisi.Islem);

        // The manager recalculates the converted slip, and `Get` returns the recalculated result.
        var manager = new MalKabulFisiManager(_selnotia, malKabulFisi, IsTerminal, KullaniciId);
        manager.Hesapla();

        return manager.Get();
    }

    [HttpPost]
    [KullaniciIslem(KullaniciIslemTuru.MalKabulFisiEkle)]
    public async System.Threading.Tasks.Task<ActionResult> Kaydet(MalKabulFisi fis)
    {
        // Logs the whole incoming slip as JSON at debug level.
        _logger.LogDebug("Request Kaydet: "+System.Text.Json.JsonSerializer.Serialize(fis));

        // The number must be free both in the SELNOTIA store and among the ERP stock slips of this
        // period.
        var fisKayitliMi = _selnotia.MalKabulFisiDb.FisNoIleBul(fis.FisNo);

        // Rejects a number already stored in SELNOTIA.
        if (fisKayitliMi != null) return BadRequest($"{fis.FisNo} fiş numarası ile bir fiş zaten mevcut");

        var erpFis = _selnotia.GetERPContext(ERPVeritabani).GetFirmContext(FirmaNo).GetPeriodContext(DonemNo)
            .STFICHE.FisNumarasiIleBul(fis.FisNo);
        if (erpFis != null)
            return BadRequest($"{fis.FisNo} fiş numarası ile bir fiş ERP programında zaten mevcut");

        // Both supplier code and title must be present, and a slip with null or empty lines is
        // refused.
        if (string.IsNullOrEmpty(fis.CariKod) || string.IsNullOrEmpty(fis.CariUnvan))
            return BadRequest("Tedarikçi seçiniz.");

        if (fis.Satirlar is null || !fis.Satirlar.Any())
            return BadRequest("Fiş satırı eklenmesi gerekmektedir.");

        // Context and processing state come from the server, not the client: the slip is always
        // stored as pending, with no ERP dispatch link and not posted.
        fis.ERPVeritabani = ERPVeritabani;
        fis.FirmaNo = FirmaNo;
        fis.DonemNo = DonemNo;
        fis.Durum = MalKabulFisiDurumu.Beklemede;
        fis.IrsaliyeERPId = default;
        fis.ERPFisiIslendi = false;

        var manager = new MalKabulFisiManager(_selnotia, fis, IsTerminal, KullaniciId);
        // Material tracking movement data is filled in before validation, so the validator checks
        // the completed slip.
        manager.MalzemeIzlemeHareketiBilgileriniDoldur();
        var validator = new MalKabulFisiValidator(_selnotia, fis, KullaniciId);
        var hatalar = validator.KayitIslemiHatalariniAl();
        // Validation errors are returned as a list in the BadRequest body, and nothing is stored.
        if (hatalar.Count > 0) return BadRequest(hatalar);

        // Record info is updated for the header and for each line, using each one's own Id.
        KayitBilgisiGuncelle(fis.Id, fis);
        fis.Satirlar.ForEach(x => KayitBilgisiGuncelle(x.Id, x));

        _selnotia.MalKabulFisiDb.Ekle(fis);
        await _selnotia.SaveChangesAsync();

        // The slip's Id is read after `SaveChangesAsync`, when it is attached to the operation log
        // entry as its source Id.
        KullaniciIslemKaynakIdAta(fis.Id);
        KullaniciIslemAciklamaAta($"Fiş No: {fis.FisNo}, Cari: {fis.CariUnvan}");

        return Ok();
    }

    [HttpPut("{id}")]
    [KullaniciIslem(KullaniciIslemTuru.MalKabulFisiDegistir)]
    public async System.Threading.Tasks.Task<ActionResult> Guncelle(int id, MalKabulFisi fis)
    {
        _logger.LogDebug($"Request Guncelle ({id}): "+System.Text.Json.JsonSerializer.Serialize(fis));

        // The route Id and the body Id must match.
        if (id != fis.Id) return BadRequest("Id ile fis.id aynı değil");

        // Fills in and validates the client's slip before the stored slip is looked up.
        var manager = new MalKabulFisiManager(_selnotia, fis, IsTerminal, KullaniciId);
        manager.MalzemeIzlemeHareketiBilgileriniDoldur();
        var validator = new MalKabulFisiValidator(_selnotia, fis, KullaniciId);
        var hatalar = validator.KayitIslemiHatalariniAl();
        if (hatalar.Count > 0) return BadRequest(hatalar);

        var dbFis = _selnotia.MalKabulFisiDb.IdIleBul(id);
        if (dbFis is null) return BadRequest($"Fiş bulunamadı. Id: {id}");
        if (dbFis.ERPVeritabani != ERPVeritabani || dbFis.FirmaNo != FirmaNo || dbFis.DonemNo != DonemNo)
            return BadRequest("Firma/Dönem hatalı");
        // A slip already posted to the ERP cannot be edited.
        if (dbFis.ERPFisiIslendi) return BadRequest("Fiş işlendiği için değiştirme yapımaz");

        fis.ERPVeritabani = ERPVeritabani;
        fis.FirmaNo = FirmaNo;
        fis.DonemNo = DonemNo;
        // The ERP posting state and dispatch link are copied from the stored slip, so any values
        // the client sent for them are replaced.
        fis.ERPFisiIslendi = dbFis.ERPFisiIslendi;
        fis.IrsaliyeERPId = dbFis.IrsaliyeERPId;
        fis.ERPIrsaliyeNo = dbFis.ERPIrsaliyeNo;

        KayitBilgisiGuncelle(fis.Id, fis);
        fis.Satirlar.ForEach(x => KayitBilgisiGuncelle(x.Id, x));

        // Stores the slip through `EkleGuncelleSil` and then saves.
        _selnotia.MalKabulFisiDb.EkleGuncelleSil(fis);
        await _selnotia.SaveChangesAsync();

        KullaniciIslemAciklamaAta($"Fiş No: {fis.FisNo}, Cari: {fis.CariUnvan}");

        return Ok();
    }

    [HttpDelete("{id}")]
    [KullaniciIslem(KullaniciIslemTuru.MalKabulFisiSil)]
    public async System.Threading.Tasks.Task<ActionResult> Sil(int id)
    {
        // Deletion is delegated to the slip service. The slip it returns supplies the number and
        // supplier for the log entry.
        var fis = await _selnotia.ServiceContext.MalKabulFisiService.SilAtmAsync(id);
        KullaniciIslemAciklamaAta($"Fiş No: {fis.FisNo}, Cari: {fis.CariUnvan}");

        return Ok();
    }

    [HttpPut("ERPFisleriniIsle")]
    [KullaniciIslem(KullaniciIslemTuru.MalKabulFisiErpFisiIsle)]
    public async System.Threading.Tasks.Task<TopluIslemSonuc> ERPFisleriniIsle(int[] idler)
    {
        // The log description lists every requested Id before processing starts.
        KullaniciIslemAciklamaAta($"Fişler: [{string.Join(", ", idler)}]");

        // Bulk posting to ERP stock slips is done by the service. Its per-slip outcome is returned
        // as-is.
        var sonuc = await _selnotia.ServiceContext.MalKabulFisiService.ERPStokFisleriniIsleAsync(idler, KullaniciId);
        return sonuc;
    }

    [HttpPut("{id}/ERP/Object/Kaydet")]
    public async System.Threading.Tasks.Task<ActionResult> ObjectIleKaydet(int id)
    {
        // Updates the posted purchase dispatch through the ERP object service. This is allowed
        // only when that service is enabled in the system parameters.
        var parametre = _selnotia.SistemParametreleriniAl(ERPVeritabani, FirmaNo, DonemNo);
        if (!parametre.ObjectServiceKullan) return BadRequest("Object servisi kullanılmıyor");

        var fis = _selnotia.MalKabulFisiDb.IdIleBul(id);
        // This endpoint answers NotFound for a missing or out-of-context slip, where the other
        // endpoints answer BadRequest.
        if (fis is null) return NotFound("Mal kabul fişi bulunamadı");

        if (fis.ERPVeritabani != ERPVeritabani || fis.FirmaNo != FirmaNo || fis.DonemNo != DonemNo)
            return NotFound("Mal kabul fişi bilgileri uygun değil");

        if (!fis.ERPFisiIslendi) return BadRequest("Mal kabul fişinin erp fişi bulunmuyor");

        // The slip must be posted and must hold a nonzero ERP dispatch Id.
        if (!fis.IrsaliyeERPId.HasValue || fis.IrsaliyeERPId.Value == 0)
            return BadRequest("Mal kabul fişinin erp fişi bulunmuyor");

        var sonuc = await _selnotia.ServiceContext.LObjectService.SatinAlmaIrsaliyesiGuncelleAsync(FirmaNo, DonemNo,
            fis.IrsaliyeERPId.Value, parametre);
        return Ok(sonuc);
    }

    [HttpPut("{id}/ERPFisleriniGeriAl")]
    [KullaniciIslem(KullaniciIslemTuru.MalKabulFisiErpFisiGeriAl)]
    public async System.Threading.Tasks.Task<ActionResult<ApiResponse>> ERPFisleriniGeriAl(int id,
        [FromQuery] bool geriAlmayaZorla = false)
    {
        // Reverses the ERP posting of one slip. With `geriAlmayaZorla` the slip is reset even if
        // its ERP stock slip is gone, and the e-dispatch check is skipped.
        KullaniciIslemAciklamaAta($"Fiş Id: {id}, Zorla: {geriAlmayaZorla}");

        var fis = _selnotia.MalKabulFisiDb.IdIleBul(id);
        if (fis is null) return BadRequest("Fiş bulunamadı");
        if (fis.ERPVeritabani != ERPVeritabani || fis.FirmaNo != FirmaNo || fis.DonemNo != DonemNo)
            return BadRequest("Firma/Dönem hatalı");
        // Only a posted slip that holds an ERP reference can be reversed.
        if (fis.ERPFisiIslendi == false) return BadRequest("Fiş işlenmiş durumda olmadığı için işlem yapılmadı");
        if (fis.IrsaliyeERPId is null) return BadRequest("ERP fiş referansı bulunamadı");

        var periodContext = _selnotia.GetERPContext(ERPVeritabani).GetFirmContext(FirmaNo).GetPeriodContext(DonemNo);
        try
        {
            // The ERP deletions below run in this transaction. The slip reset is saved to the SELNOTIA
            // store before the commit, so if that save throws, the catch rolls back the ERP
            // deletions too.
            periodContext.Database.BeginTransaction();

            var erpFis = periodContext.STFICHE.IdIleBul(fis.IrsaliyeERPId.Value);

            if (geriAlmayaZorla == false)
            {
                // When not forced, a missing ERP stock slip returns error code 1000, and an
                // e-dispatch slip is refused.
                if (erpFis is null) return ApiResponse.Error(1000, $"Stok fişi bulunamadı. Id: {fis.IrsaliyeERPId}");
                if (fis.EIrsaliye) return BadRequest("E-İrsaliye fişi geri alınamaz");
            }

            if (erpFis != null)
            {
                // If the stock slip is linked to an invoice (reference above 0), the invoice is
                // deleted. Otherwise the stock slip itself is deleted.
                if (erpFis.INVOICEREF > 0)
                    periodContext.INVOICE.Sil(erpFis.INVOICEREF);
                else
                    periodContext.STFICHE.Sil(fis.IrsaliyeERPId.Value);
            }

            // Resets the slip to pending with no ERP link, and increments its record status
            // counter.
            fis.IrsaliyeERPId = null;
            fis.ERPIrsaliyeNo = string.Empty;
            fis.ERPFisiIslendi = false;
            fis.Durum = MalKabulFisiDurumu.Beklemede;
            fis.KayitStatusu++;

            _selnotia.MalKabulFisiDb.Guncelle(fis);

            await _selnotia.SaveChangesAsync();

            periodContext.Database.CommitTransaction();
        }
        catch
        {
            // Any failure, including the SELNOTIA save, rolls back the ERP deletions before
            // rethrowing.
            periodContext.Database.RollbackTransaction();
            throw;
        }
        finally
        {
            // The transaction is ended on every path, including the early returns inside the try.
            periodContext.Database.EndTransaction();
        }

        return ApiResponse.Ok();
    }

    [HttpPatch("Goruntule/Degistir/DovizTuruGenel")]
    public MalKabulFisi GoruntuleDovizTuruGenelDegistir(
        MalKabulFisiGoruntuleDegistirIstek<DovizTuruGenel> istek)
    {
        // Changes the general currency kind on the client's slip and returns the recalculated
        // slip; nothing is saved.
        var manager = new MalKabulFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
        manager.DovizTuruGenelDegistir(istek.Deger);

        return manager.Get();
    }

    [HttpPatch("Goruntule/Degistir/DovizTuruSatirlar")]
    public MalKabulFisi GoruntuleDovizTuruSatirlarDegistir(
        MalKabulFisiGoruntuleDegistirIstek<DovizTuruSatirlar> istek)
    {
        // Changes the line currency kind on the supplied slip and returns it without saving.
        var manager = new MalKabulFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
        manager.DovizTuruSatirlarDegistir(istek.Deger);

        return manager.Get();
    }

    [HttpPatch("Goruntule/Degistir/DovizTuru")]
    public MalKabulFisi GoruntuleDovizTuruDegistir(
        MalKabulFisiGoruntuleDegistirIstek<DovizTuru> istek)
    {
        // Changes the slip currency through the manager and returns the slip without saving.
        var manager = new MalKabulFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
        manager.DovizTuruDegistir(istek.Deger);

        return manager.Get();
    }

    [HttpPatch("Goruntule/Degistir/DovizKuru")]
    public MalKabulFisi GoruntuleDovizKuruDegistir(
        MalKabulFisiGoruntuleDegistirIstek<double> istek)
    {
        // Sets the exchange rate to the given value. The manager is responsible for any
        // recalculation.
        var manager = new MalKabulFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
        manager.DovizKuruDegistir(istek.Deger);

        return manager.Get();
    }

    [HttpPatch("Goruntule/Degistir/GuncelDovizKuru")]
    public MalKabulFisi GoruntuleGuncelDovizKuruAta(MalKabulFisiGoruntuleDegistirIstek istek)
    {
        // Assigns the current exchange rate through the manager.
        var manager = new MalKabulFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
        manager.GuncelDovizKuruAta();

        return manager.Get();
    }

    [HttpPatch("Goruntule/Degistir/DovizKuruRaporlama")]
    public MalKabulFisi GoruntuleDovizKuruRaporlamaDegistir(
        MalKabulFisiGoruntuleDegistirIstek<double> istek)
    {
        // Sets the reporting-currency exchange rate to the given value.
        var manager = new MalKabulFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
        manager.DovizKuruRaporlamaDegistir(istek.Deger);

        return manager.Get();
    }

    [HttpPatch("Goruntule/Degistir/GuncelDovizKuruRaporlama")]
    public MalKabulFisi GoruntuleGuncelDovizKuruRaporlamaAta(MalKabulFisiGoruntuleDegistirIstek istek)
    {
        // Assigns the current reporting-currency exchange rate through the manager.
        var manager = new MalKabulFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
        manager.GuncelDovizKuruRaporlamaAta();

        return manager.Get();
    }

    [HttpPatch("Goruntule/Ekle/Satir/Barkod")]
    public ActionResult<MalKabulFisiGoruntuleSatirIslemCevap> GoruntuleBarkodIleSatirEkle(
        MalKabulFisiGoruntuleSatirEkleBarkodIstek istek)
    {
        // Adds material by barcode to the client's slip. A blank or whitespace barcode is refused.
        if (string.IsNullOrWhiteSpace(istek.Barkod)) return BadRequest("Barkod gereklidir");

        var manager = new MalKabulFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
        var cevap = new MalKabulFisiGoruntuleSatirIslemCevap();

        var kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(KullaniciId);

        // The barcode template is the request's one when its Id is above 0; otherwise the user's
        // default receipt template is used.
        var erpStokId = manager.BarkodIleMalzemeEkle(istek.Barkod, istek.Miktar,
            istek.BarkodSablonuId > 0 ? istek.BarkodSablonuId : kullaniciParametreleri.MalKabulFisiBarkodSablonuId,
            new MalKabulFisiManagerMalzemeEkleBilgiler
            {
                YeniSatirOlustur = istek.YeniSatirOlustur,
                SatirTuru = istek.SatirTuru
            });
        cevap.Fis = manager.Get();
        // `SatirIndeks` is the position of the returned line in the slip, or -1 if that line is
        // not in `Satirlar`.
        cevap.SatirIndeks = cevap.Fis.Satirlar.IndexOf(erpStokId);

        return cevap;
    }

    [HttpPatch("Goruntule/Cikar/Satir/Barkod")]
    public ActionResult<MalKabulFisiGoruntuleSatirIslemCevap> GoruntuleBarkodIleSatirCikar(
        MalKabulFisiGoruntuleSatirCikarBarkodIstek istek)
    {
        // Removes material by barcode; the barcode is required, as when adding.
        if (string.IsNullOrWhiteSpace(istek.Barkod)) return BadRequest("Barkod gereklidir");

        var manager = new MalKabulFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
        var cevap = new MalKabulFisiGoruntuleSatirIslemCevap();

        var kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(KullaniciId);

        // Uses the same template choice as adding: the request's template when its Id is above 0,
        // else the user's default.
        var erpStokId = manager.BarkodIleMalzemeCikar(istek.Barkod, istek.Miktar,
            istek.BarkodSablonuId > 0 ? istek.BarkodSablonuId : kullaniciParametreleri.MalKabulFisiBarkodSablonuId,
            new MalKabulFisiManagerMalzemeCikarBilgiler
            {
                SatirTuru = istek.SatirTuru
            });
        cevap.Fis = manager.Get();
        cevap.SatirIndeks = cevap.Fis.Satirlar.IndexOf(erpStokId);

        return cevap;
    }

    [HttpPatch("Goruntule/Ekle/Satir")]
    public ActionResult<MalKabulFisiGoruntuleSatirIslemCevap> GoruntuleSatirEkle(
        MalKabulFisiGoruntuleSatirEkleIstek istek)
    {
        var manager = new MalKabulFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
        // Adds the given materials with the given quantity, optionally as a new line of the given
        // line type.
        var satirlar = manager.MalzemeEkle(istek.MalzemeIdleri, istek.Miktar,
            new MalKabulFisiManagerMalzemeEkleBilgiler
            {
                YeniSatirOlustur = istek.YeniSatirOlustur,
                SatirTuru = istek.SatirTuru
            });
        // Totals are recalculated after the line change, so the returned slip's totals match its
        // lines.
        manager.FisToplamlariniHesapla();
        var cevap = new MalKabulFisiGoruntuleSatirIslemCevap
        {
            Fis = manager.Get(),
            SatirIndeks = manager.Get().Satirlar.IndexOf(satirlar.First())
        };

        return cevap;
    }

    [HttpPatch("Goruntule/Cikar/Satir")]
    public ActionResult<MalKabulFisiGoruntuleSatirIslemCevap> GoruntuleSatirCikar(
        MalKabulFisiGoruntuleSatirCikarIstek istek)
    {
        var manager = new MalKabulFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
        // Removes the given quantity of the given materials, filtered by line type.
        var satirlar = manager.MalzemeCikar(istek.MalzemeIdleri, istek.Miktar,
            new MalKabulFisiManagerMalzemeCikarBilgiler
            {
                SatirTuru = istek.SatirTuru
            });
        manager.FisToplamlariniHesapla();
        var cevap = new MalKabulFisiGoruntuleSatirIslemCevap
        {
            Fis = manager.Get(),
            SatirIndeks = manager.Get().Satirlar.IndexOf(satirlar.First())
        };

        return cevap;
    }

    [HttpPatch("Goruntule/Sil/Satir")]
    public ActionResult<MalKabulFisiGoruntuleSatirIslemCevap> GoruntuleSatirSil(
        MalKabulFisiGoruntuleSatirIstek istek)
    {
        var manager = new MalKabulFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
        // Deletes the line at the given index and recalculates totals. The response carries no
        // line index.
        manager.SatirSil(istek.SatirIndeks);
        manager.FisToplamlariniHesapla();
        var cevap = new MalKabulFisiGoruntuleSatirIslemCevap
        {
            Fis = manager.Get()
        };

        return cevap;
    }

    [HttpPatch("Goruntule/Degistir/SatirTuru")]
    public MalKabulFisi GoruntuleDegistirSatirTuru(
        MalKabulFisiGoruntuleSatirDegistirIstek<MalKabulFisSatiriTuru> istek)
    {
        var manager = new MalKabulFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
        // Changes one line's type, selected by index, and then recalculates totals.
        manager.SatirTuruDegistir(istek.SatirIndeks, istek.Deger);
        manager.FisToplamlariniHesapla();
        return manager.Get();
    }

    [HttpPatch("Goruntule/Degistir/Birim")]
    public MalKabulFisi GoruntuleDegistirBirim(
        MalKabulFisiGoruntuleSatirDegistirIstek<int> istek)
    {
        var manager = new MalKabulFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
        // Changes the unit of the indexed line to the given unit reference and recalculates
        // totals.
        manager.BirimDegistir(istek.SatirIndeks, istek.Deger);
        manager.FisToplamlariniHesapla();
        return manager.Get();
    }

    [HttpPatch("Goruntule/Degistir/Miktar")]
    public MalKabulFisi GoruntuleDegistirMiktar(
        MalKabulFisiGoruntuleSatirDegistirIstek<double> istek)
    {
        var manager = new MalKabulFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
        // Sets the indexed line's quantity and recalculates totals.
        manager.MiktarDegistir(istek.SatirIndeks, istek.Deger);
        manager.FisToplamlariniHesapla();
        return manager.Get();
    }

    [HttpPatch("Goruntule/Degistir/BirimFiyat")]
    public MalKabulFisi GoruntuleDegistirBirimFiyat(
        MalKabulFisiGoruntuleSatirDegistirIstek<double> istek)
    {
        var manager = new MalKabulFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
        // Sets the indexed line's unit price and recalculates totals.
        manager.BirimFiyatDegistir(istek.SatirIndeks, istek.Deger);
        manager.FisToplamlariniHesapla();
        return manager.Get();
    }

    [HttpPatch("Goruntule/Degistir/BirimFiyatDoviz")]
    public MalKabulFisi GoruntuleDegistirBirimFiyatDoviz(
        MalKabulFisiGoruntuleSatirDegistirIstek<double> istek)
    {
        var manager = new MalKabulFisiManager(_selnotia, istek.Fis, IsTerminal, KullaniciId);
        // Sets the indexed line's foreign-currency unit price and recalculates totals.
        manager.BirimFiyatDovizDegistir(istek.SatirIndeks, istek.Deger);
        manager.FisToplamlariniHesapla();
        return manager.Get();
    }
}
