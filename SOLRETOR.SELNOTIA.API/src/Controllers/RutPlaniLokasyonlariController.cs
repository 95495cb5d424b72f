/*
 * Serves the HTTP endpoints that bulk-add, import from Excel, edit, reorder and delete the
 * locations of a route plan, always within the ERP database and firm number supplied by the base
 * controller. Each endpoint validates its input, loads the parent route plan within that scope,
 * and refreshes the plan's record info through KayitBilgisiGuncelle before saving, so every
 * location change also writes the parent plan. Bulk add, import, reorder and delete run the parent
 * update and the service call in one unit-of-work transaction, rolling back and rethrowing on any
 * exception. Guncelle saves with a single SaveChanges and no explicit transaction.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.API.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.API.Controllers;

public class RutPlaniLokasyonlariController : SELNOTIAControllerBase
{
    /// <summary>
    /// Unit of work shared by every endpoint, giving access to repositories, the service context
    /// and transaction control.
    /// </summary>
    private readonly SELNOTIAUnitOfWork _selnotia;
    private readonly ILogger<RutPlaniLokasyonlariController> _logger;

    public RutPlaniLokasyonlariController(SELNOTIAUnitOfWork selnotia, ILogger<RutPlaniLokasyonlariController> logger)
    {
        _selnotia = selnotia;
        _logger = logger;
    }

    [HttpPost("Toplu")]
    public ActionResult<RutPlaniLokasyonTopluEkleSonucDto> TopluEkle([FromBody] RutPlaniLokasyonTopluEkleIstek istek)
    {
        if (istek == null)
        {
            return BadRequest("İstek gövdesi zorunludur.");
        }

        if (istek.RutPlaniId <= 0)
        {
            return BadRequest("Rut planı id'si zorunludur.");
        }

        // An empty location list is rejected before any database access.
        if (istek.Lokasyonlar.Count == 0)
        {
            return BadRequest("En az bir lokasyon seçilmelidir.");
        }

        if (istek.Lokasyonlar.Any(x => x.CariId <= 0))
        {
            return BadRequest("Cari id'si zorunludur.");
        }

        // A null shipment address id is allowed, and so is zero; only negative values are
        // rejected.
        if (istek.Lokasyonlar.Any(x => x.SevkiyatAdresiId != null && x.SevkiyatAdresiId < 0))
        {
            return BadRequest("Sevkiyat adresi id'si 0'dan küçük olamaz.");
        }

        // The insertion position is checked only when a positive target location id is given. With
        // a null or zero target, Konum may be null, and GetValueOrDefault below then passes the
        // enum's default value.
        if (istek.HedefLokasyonId != null && istek.HedefLokasyonId > 0)
        {
            if (istek.Konum == null)
            {
                return BadRequest("Ekleme konumu zorunludur.");
            }

            // Rejects numeric values that match no enum member, for example an integer in the JSON
            // body outside the defined positions.
            if (!Enum.IsDefined(istek.Konum.Value))
            {
                return BadRequest("Geçersiz ekleme konumu.");
            }
        }

        // The lookup is restricted to the caller's ERP database and firm, so a plan belonging to
        // another firm produces 404.
        RutPlani? rutPlani = _selnotia.RutPlaniDb.IdIleBul(ERPVeritabani, FirmaNo, istek.RutPlaniId);

        if (rutPlani == null)
        {
            return NotFound("Rut planı bulunamadı.");
        }

        RutPlaniLokasyonTopluEkleSonucDto sonuc;

        try
        {
            _selnotia.BeginTransaction();

            // The parent's record info is saved inside the transaction, so it commits or rolls
            // back together with the added locations.
            KayitBilgisiGuncelle(rutPlani.Id, rutPlani);
            _selnotia.RutPlaniDb.Guncelle(rutPlani);
            _selnotia.SaveChanges();

            sonuc = _selnotia.ServiceContext.RutPlaniService.TopluEkle(
                ERPVeritabani,
                FirmaNo,
                rutPlani.Id,
                istek.HedefLokasyonId,
                istek.Konum.GetValueOrDefault(),
                istek.Lokasyonlar);

            _selnotia.CommitTransaction();
        }
        catch (Exception e)
        {
            // The exception is logged with the plan id and then rethrown after rollback, so the
            // caller gets the original error rather than a 400.
            _logger.LogWarning(e, "Rut planı lokasyonları toplu eklenirken hata oluştu. Rut planı id: {RutPlaniId}", istek.RutPlaniId);
            _selnotia.RollbackTransaction();
            throw;
        }

        return Ok(sonuc);
    }

    [HttpPost("IceAktar")]
    public ActionResult<RutPlaniLokasyonIceAktarSonucDto> IceAktar([FromBody] RutPlaniLokasyonIceAktarIstek istek)
    {
        if (istek.RutPlaniId <= 0)
        {
            return BadRequest("Rut planı id'si zorunludur.");
        }

        if (string.IsNullOrWhiteSpace(istek.Base64Data))
        {
            return BadRequest("Dosya içeriği zorunludur.");
        }

        // The import setting is looked up by id alone. It must be of the route plan type, checked
        // next, before the plan itself is loaded.
        ExcelAktarimAyari? ayar = _selnotia.ExcelAktarimAyariDb.IdIleBul(istek.ExcelAktarimAyariId);

        if (ayar == null)
        {
            return NotFound("Excel aktarım ayarı bulunamadı.");
        }

        if (ayar.Tur != ExcelAktarimAyarTuru.RutPlani)
        {
            return BadRequest("Seçilen ayar rut planı için tanımlanmamış.");
        }

        RutPlani? rutPlani = _selnotia.RutPlaniDb.IdIleBul(ERPVeritabani, FirmaNo, istek.RutPlaniId);

        if (rutPlani == null)
        {
            return NotFound("Rut planı bulunamadı.");
        }

        byte[] excelBytes;

        try
        {
            // Malformed base64 raises FormatException, which becomes a 400 instead of an unhandled
            // error.
            excelBytes = Convert.FromBase64String(istek.Base64Data);
        }
        catch (FormatException)
        {
            return BadRequest("Dosya içeriği geçerli bir base64 metni değil.");
        }

        List<ExcelIceAktarSatirDto> satirlar;

        try
        {
            satirlar = ExcelUtils.SatirlariOku(excelBytes, ayar);
        }
        catch (InvalidOperationException)
        {
            throw;
        }
        catch (Exception e)
        {
            _logger.LogWarning(e, "Excel dosyası okunamadı. Dosya: {DosyaAdi}", istek.DosyaAdi);
            return BadRequest("Excel dosyası okunamadı. Dosyanın geçerli bir .xlsx olduğundan emin olun.");
        }

        // A file that parses but yields no rows is rejected before any transaction is opened.
        if (satirlar.Count == 0)
        {
            return BadRequest("Dosyada aktarılacak satır bulunamadı.");
        }

        RutPlaniLokasyonIceAktarSonucDto sonuc;

        try
        {
            _selnotia.BeginTransaction();

            KayitBilgisiGuncelle(rutPlani.Id, rutPlani);
            _selnotia.RutPlaniDb.Guncelle(rutPlani);
            _selnotia.SaveChanges();

            sonuc = _selnotia.ServiceContext.RutPlaniService.IceAktar(
                ERPVeritabani,
                FirmaNo,
                rutPlani.Id,
                satirlar);

            // If the service reports row errors, the whole import is undone, including the parent
            // record-info update. The error list is returned as the 400 body. Returning here skips
            // the catch block, so no second rollback happens.
            if (sonuc.Hatalar.Count > 0)
            {
                _selnotia.RollbackTransaction();
                return BadRequest(sonuc.Hatalar);
            }

            _selnotia.CommitTransaction();
        }
        catch (Exception e)
        {
            _logger.LogWarning(e, "Rut planı lokasyonları içe aktarılırken hata oluştu. Rut planı id: {RutPlaniId}", istek.RutPlaniId);
            _selnotia.RollbackTransaction();
            throw;
        }

        return Ok(sonuc);
    }

    [HttpPatch("{id}")]
    public ActionResult Guncelle(int id, [FromBody] RutPlaniLokasyon rutPlaniLokasyon)
    {
        // Either a positive CariId or a non-blank CariKod is enough.
        if (rutPlaniLokasyon.CariId <= 0 && string.IsNullOrWhiteSpace(rutPlaniLokasyon.CariKod))
        {
            return BadRequest("Cari id'si veya kodu zorunludur.");
        }

        // When a shipment address id is positive, both its code and its description must be
        // present. A zero or negative id skips both checks.
        if (rutPlaniLokasyon.SevkiyatAdresiId > 0 && string.IsNullOrWhiteSpace(rutPlaniLokasyon.SevkiyatAdresiKod))
        {
            return BadRequest("Sevkiyat adresi kodu zorunludur.");
        }

        if (rutPlaniLokasyon.SevkiyatAdresiId > 0 && string.IsNullOrWhiteSpace(rutPlaniLokasyon.SevkiyatAdresiAciklama))
        {
            return BadRequest("Sevkiyat adresi açıklaması zorunludur.");
        }

        // The location is found by id alone. Its parent plan is then looked up within the firm, so
        // a location whose plan belongs to another firm also produces 404.
        RutPlaniLokasyon? lokasyon = _selnotia.RutPlaniLokasyonDb.IdIleBul(id);

        if (lokasyon == null)
        {
            return NotFound("Rut planı lokasyonu bulunamadı.");
        }

        RutPlani? rutPlani = _selnotia.RutPlaniDb.IdIleBul(ERPVeritabani, FirmaNo, lokasyon.RutPlaniId);

        if (rutPlani == null)
        {
            return NotFound("Rut planı bulunamadı.");
        }

        // Only these fields are copied onto the stored location; fields not listed, such as
        // RutPlaniId, keep their stored values.
        lokasyon.CariId = rutPlaniLokasyon.CariId;
        lokasyon.CariKod = rutPlaniLokasyon.CariKod;
        lokasyon.CariUnvan = rutPlaniLokasyon.CariUnvan;
        lokasyon.SevkiyatAdresiId = rutPlaniLokasyon.SevkiyatAdresiId;
        lokasyon.SevkiyatAdresiKod = rutPlaniLokasyon.SevkiyatAdresiKod;
        lokasyon.SevkiyatAdresiAciklama = rutPlaniLokasyon.SevkiyatAdresiAciklama;
        lokasyon.Enlem = rutPlaniLokasyon.Enlem;
        lokasyon.Boylam = rutPlaniLokasyon.Boylam;
        lokasyon.Adres1 = rutPlaniLokasyon.Adres1;
        lokasyon.Adres2 = rutPlaniLokasyon.Adres2;
        lokasyon.UlkeId = rutPlaniLokasyon.UlkeId;
        lokasyon.IlId = rutPlaniLokasyon.IlId;
        lokasyon.IlceId = rutPlaniLokasyon.IlceId;

        // The parent plan and the location are written in the same SaveChanges call.
        KayitBilgisiGuncelle(rutPlani.Id, rutPlani);
        _selnotia.RutPlaniDb.Guncelle(rutPlani);
        _selnotia.RutPlaniLokasyonDb.Guncelle(lokasyon);
        _selnotia.SaveChanges();

        return Ok();
    }

    [HttpPatch("{id}/Sirala")]
    public ActionResult SiralamaGuncelle(int id, [FromBody] RutPlaniLokasyonSiralamaIstek istek)
    {
        RutPlaniLokasyon? lokasyon = _selnotia.RutPlaniLokasyonDb.IdIleBul(id);

        if (lokasyon == null)
        {
            return NotFound("Rut planı lokasyonu bulunamadı.");
        }

        RutPlani? rutPlani = _selnotia.RutPlaniDb.IdIleBul(ERPVeritabani, FirmaNo, lokasyon.RutPlaniId);

        if (rutPlani == null)
        {
            return NotFound("Rut planı bulunamadı.");
        }

        try
        {
            _selnotia.BeginTransaction();

            KayitBilgisiGuncelle(rutPlani.Id, rutPlani);
            _selnotia.RutPlaniDb.Guncelle(rutPlani);
            _selnotia.SaveChanges();

            // The service moves this location to YeniSiraNo. It runs after the parent update in
            // the same transaction, so a failure undoes both.
            _selnotia.ServiceContext.RutPlaniService.SiraNumarasiDegistir(ERPVeritabani, FirmaNo, id, istek.YeniSiraNo);

            _selnotia.CommitTransaction();
        }
        catch
        {
            _selnotia.RollbackTransaction();
            throw;
        }

        return Ok();
    }

    [HttpDelete("{id}")]
    public ActionResult Sil(int id)
    {
        RutPlaniLokasyon? lokasyon = _selnotia.RutPlaniLokasyonDb.IdIleBul(id);

        if (lokasyon == null)
        {
            return NotFound("Rut planı lokasyonu bulunamadı");
        }

        RutPlani? rutPlani = _selnotia.RutPlaniDb.IdIleBul(ERPVeritabani, FirmaNo, lokasyon.RutPlaniId);

        if (rutPlani == null)
        {
            return NotFound("Rut planı bulunamadı.");
        }

        // Record info is set on the tracked plan before the transaction. Only the plan update, the
        // delete and the renumbering run inside it.
        KayitBilgisiGuncelle(rutPlani.Id, rutPlani);

        try
        {
            _selnotia.BeginTransaction();

            _selnotia.RutPlaniDb.Guncelle(rutPlani);
            _selnotia.RutPlaniLokasyonDb.Sil(lokasyon);
            _selnotia.SaveChanges();

            // The deleted location is excluded by id from the plan's Lokasyonlar collection, so
            // renumbering covers only the remaining ones.
            List<RutPlaniLokasyon> kalanLokasyonlar = rutPlani.Lokasyonlar.Where(x => x.Id != id).ToList();

            _selnotia.ServiceContext.RutPlaniService.YenidenSirala(kalanLokasyonlar);

            _selnotia.CommitTransaction();
        }
        catch
        {
            _selnotia.RollbackTransaction();
            throw;
        }

        return Ok();
    }
}
