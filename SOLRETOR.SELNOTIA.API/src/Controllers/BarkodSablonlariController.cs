/*
 * Provides list, add, update and delete endpoints for barcode templates, plus a check endpoint
 * that reads a barcode against a template. Each write calls BarkodSablonuDb and then SaveChanges
 * on the same unit of work. The check endpoint uses no stored data.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;
using SOLRETOR.SELNOTIA.ApplicationCore.Text.Barcode;
using SOLRETOR.SELNOTIA.API.Models;

namespace SOLRETOR.SELNOTIA.API.Controllers;

public class BarkodSablonlariController : SELNOTIAControllerBase
{
    private readonly SELNOTIAUnitOfWork _selnotia;
    public BarkodSablonlariController(SELNOTIAUnitOfWork selnotia)
    {
        _selnotia = selnotia;
    }
    
    /// <summary>
    /// Barkod şablonlarını listeler
    /// </summary>
    /// <returns>Bütün barkod şablonları</returns>
    [HttpGet]
    public List<BarkodSablonu> Bul()
    {
        return _selnotia.BarkodSablonuDb.Listele();
    }

    /// <summary>
    /// Barkod şablonu ekler
    /// </summary>
    [HttpPost]
    public ActionResult Ekle([FromBody] BarkodSablonu sablon)
    {
        _selnotia.BarkodSablonuDb.Ekle(sablon);
        
        _selnotia.SaveChanges();

        return Ok();
    }

    /// <summary>
    /// Barkod şablonu günceller
    /// </summary>
    [HttpPatch("{id}")]
    public ActionResult Guncelle(int id, [FromBody] BarkodSablonu sablon)
    {
        // The route id overwrites any Id in the body, so the body cannot point the update at a
        // different template.
        sablon.Id = id;

        _selnotia.BarkodSablonuDb.Guncelle(sablon);

        _selnotia.SaveChanges();

        return Ok();
    }

    /// <summary>
    /// Barkod şablonu siler
    /// </summary>
    [HttpDelete("{id}")]
    public ActionResult Sil(int id)
    {
        var nesne = _selnotia.BarkodSablonuDb
            .IdIleBul(id);

        // An unknown id answers 404 before Sil or SaveChanges is reached.
        if(nesne is null)
        {
            return NotFound();
        }

        _selnotia.BarkodSablonuDb.Sil(nesne);

        _selnotia.SaveChanges();

        return Ok();
    }

    /// <summary>
    /// Barkodu şablona bağlı olarak kontrol eder
    /// </summary>
    [HttpPost("Kontrol")]
    public AkilliBarkodOkuSonuc KontrolEt([FromBody] AkilliBarkodKontrolEtIstek istek)
    {
        // A new reader is made per request. The template comes from the request body rather than
        // from stored templates, so an unsaved template can be tried out.
        var okuyucu = new AkilliBarkodOkuyucu();
        return okuyucu.Oku(istek.Barkod, istek.Sablon);
    }
}
