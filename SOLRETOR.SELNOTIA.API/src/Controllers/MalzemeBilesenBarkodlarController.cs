/*
 * Exposes HTTP endpoints for MalzemeBilesenBarkod records. GET reads through
 * MalzemeBilesenBarkodDb with the query-string filter, while POST, PUT and DELETE go through
 * MalzemeBilesenBarkodService on the unit of work's ServiceContext. Every call is scoped by the
 * base controller's ERPVeritabani and FirmaNo. No KullaniciId is passed to any call.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.API.Controllers;

public class MalzemeBilesenBarkodlarController : SELNOTIAControllerBase
{
    private readonly SELNOTIAUnitOfWork _selnotia;

    public MalzemeBilesenBarkodlarController(SELNOTIAUnitOfWork selnotia)
    {
        _selnotia = selnotia;
    }

    [HttpGet]
    public List<MalzemeBilesenBarkod> Bul([FromQuery] MalzemeBilesenBarkodFiltre filtre)
    {
        // The bound filter is passed on unchanged, and the list comes back as the response body.
        return _selnotia.MalzemeBilesenBarkodDb.Bul(ERPVeritabani, FirmaNo, filtre);
    }

    [HttpPost]
    public async Task<ActionResult> Ekle([FromBody] MalzemeBilesenBarkodEkleDuzenleIstek istek)
    {
        var model = await _selnotia.ServiceContext.MalzemeBilesenBarkodService.EkleAsync(
            ERPVeritabani, FirmaNo, istek);

        // Only the new record's Id is returned, wrapped in an anonymous object rather than the
        // whole model.
        return Ok(new { model.Id });
    }

    [HttpPut("{id}")]
    public async Task<ActionResult> Guncelle(
        int id, [FromBody] MalzemeBilesenBarkodEkleDuzenleIstek istek)
    {
        await _selnotia.ServiceContext.MalzemeBilesenBarkodService.GuncelleAsync(
            ERPVeritabani, FirmaNo, id, istek);

        // Returns an empty 200, so a client must reload the record to see the update.
        return Ok();
    }

    [HttpDelete("{id}")]
    public async Task<ActionResult> Sil(int id)
    {
        await _selnotia.ServiceContext.MalzemeBilesenBarkodService.SilAsync(
            ERPVeritabani, FirmaNo, id);

        return Ok();
    }
}
