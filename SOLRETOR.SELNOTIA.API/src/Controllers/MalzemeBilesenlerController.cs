/*
 * Exposes HTTP endpoints for MalzemeBilesen records. GET reads through MalzemeBilesenDb with the
 * query-string filter, while POST, PUT and DELETE go through MalzemeBilesenService, scoped by the
 * base controller's ERPVeritabani and FirmaNo. Add and update also pass KullaniciId to the
 * service, but delete does not.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.API.Controllers;

public class MalzemeBilesenlerController : SELNOTIAControllerBase
{
    private readonly SELNOTIAUnitOfWork _selnotia;

    public MalzemeBilesenlerController(SELNOTIAUnitOfWork selnotia)
    {
        _selnotia = selnotia;
    }

    [HttpGet]
    public List<MalzemeBilesen> Bul([FromQuery] MalzemeBilesenFiltre filtre)
    {
        return _selnotia.MalzemeBilesenDb.Bul(ERPVeritabani, FirmaNo, filtre);
    }

    [HttpPost]
    public async Task<ActionResult> Ekle([FromBody] MalzemeBilesenEkleDuzenleIstek istek)
    {
        var model = await _selnotia.ServiceContext.MalzemeBilesenService.EkleAsync(
            ERPVeritabani, FirmaNo, istek, KullaniciId);

        // Only the new Id is sent back, inside an anonymous object.
        return Ok(new { model.Id });
    }

    [HttpPut("{id}")]
    public async Task<ActionResult> Guncelle(
        int id, [FromBody] MalzemeBilesenEkleDuzenleIstek istek)
    {
        await _selnotia.ServiceContext.MalzemeBilesenService.GuncelleAsync(
            ERPVeritabani, FirmaNo, id, istek, KullaniciId);

        return Ok();
    }

    [HttpDelete("{id}")]
    public async Task<ActionResult> Sil(int id)
    {
        // KullaniciId is not passed here, unlike Ekle and Guncelle.
        await _selnotia.ServiceContext.MalzemeBilesenService.SilAsync(
            ERPVeritabani, FirmaNo, id);

        return Ok();
    }
}
