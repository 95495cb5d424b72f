/*
 * Exposes endpoints for Palet records: listing the ones with content in a warehouse, producing a
 * new one for a current account, and setting one open or closed. The first two pass the ERP
 * database, firm and period taken from the caller's claims through the base class. The third works
 * by id alone.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.API.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.API.Controllers;

public class PaletlerController : SELNOTIAControllerBase
{
    private readonly SELNOTIAUnitOfWork _selnotia;

    public PaletlerController(SELNOTIAUnitOfWork selnotia)
    {
        _selnotia = selnotia;
    }

    /// <summary>
    /// Both exclusion ids are optional query values and arrive as null when absent. The fixed true
    /// argument is sent unchanged on every call.
    /// </summary>
    [HttpGet("Icerikli")]
    public List<IcerikliKoliPalet> IcerikliPaletler([FromQuery] short ambarNo, [FromQuery] int? haricMalCikisFisiId, [FromQuery] int? haricDepoTransferFisiId)
        => _selnotia.MalzemeIzlemeHareketiDb.IcerikliKoliPaletleriBul(ERPVeritabani, FirmaNo, DonemNo, ambarNo, true, haricDepoTransferFisiId, haricMalCikisFisiId);

    [HttpPost("Uret")]
    public Palet PaletUret([FromBody] PaletUretIstek istek)
        => _selnotia.ServiceContext.PaletService.PaletUretAtm(ERPVeritabani, FirmaNo, DonemNo, KullaniciId, istek.CariId, istek.CariKod, istek.CariUnvan);

    [HttpPatch("{id}/Durum")]
    public ActionResult PaletDurumGuncelle(int id, [FromBody] PaletDurumGuncelleIstek istek)
    {
        // An unknown id gives 404. Otherwise only Kapandi is changed, and nothing is stored until
        // SaveChanges runs after Guncelle.
        Palet? palet = _selnotia.PaletDb.IdIleBul(id);
        if (palet == null)
            return NotFound();

        palet.Kapandi = istek.Kapali;
        _selnotia.PaletDb.Guncelle(palet);
        _selnotia.SaveChanges();
        return Ok();
    }
}
