/*
 * Serves carton endpoints: listing cartons and pallets that have content in a warehouse, creating
 * a carton for a customer through KoliService, and opening or closing a carton.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.API.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;

namespace SOLRETOR.SELNOTIA.API.Controllers;

public class KolilerController : SELNOTIAControllerBase
{
	private readonly SELNOTIAUnitOfWork _selnotia;

	public KolilerController(SELNOTIAUnitOfWork selnotia)
	{
		_selnotia = selnotia;
	}

	[HttpGet("Icerikli")]
	public List<IcerikliKoliPalet> IcerikliKoliler([FromQuery] short ambarNo, [FromQuery] int? haricMalCikisFisiId, [FromQuery] int? haricDepoTransferFisiId)
	{
		// The repository takes the excluded transfer id before the excluded goods-out id, the
		// reverse of the query order, and the boolean argument is always false here.
		var ret = _selnotia.MalzemeIzlemeHareketiDb.IcerikliKoliPaletleriBul(ERPVeritabani, FirmaNo, DonemNo, ambarNo, false, haricDepoTransferFisiId, haricMalCikisFisiId);
		return ret;
	}

	[HttpPost("Uret")]
	public Koli KoliUret([FromBody] KoliUretIstek istek)
	{
		return _selnotia.ServiceContext.KoliService.KoliUretAtm(ERPVeritabani, FirmaNo, DonemNo, KullaniciId, istek.CariId, istek.CariKod, istek.CariUnvan);
	}

	[HttpPatch("{id}/Durum")]
	public ActionResult KoliDurumGuncelle(int id, [FromBody] KoliDurumGuncelleIstek istek)
	{
		var koli = _selnotia.KoliDb.IdIleBul(id);
		if (koli == null)
			return NotFound();
		// Only the closed flag is changed; a missing id gives 404, not the 400 the other
		// controllers use.
		koli.Kapandi = istek.Kapali;
		_selnotia.KoliDb.Guncelle(koli);
		_selnotia.SaveChanges();
		return Ok();
	}
}
