/*
 * Queues a print job by saving a YazdirmaGorevi built from the request. The job is stamped with
 * the current local time and the calling user's KullaniciId.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;
using SOLRETOR.SELNOTIA.API.Models;

namespace SOLRETOR.SELNOTIA.API.Controllers
{
	public class YazdirmaGorevleriController : SELNOTIAControllerBase
	{
		private readonly SELNOTIAUnitOfWork _selnotia;

		public YazdirmaGorevleriController(SELNOTIAUnitOfWork selnotia)
		{
			_selnotia = selnotia;
		}

		[HttpPost]
		public async Task<ActionResult> YazdirmaGoreviEkle(YazdirmaGoreviEkleIstek istek)
		{
			var yazdirmaGorevi = new YazdirmaGorevi
			{
				TasarimId = istek.TasarimId,
				KayitId = istek.KayitId,
				Parametreler = istek.Parametreler ?? string.Empty,
				YaziciPC = istek.YaziciTerminal,
				OlusturmaTarihi = DateTime.Now,
				OlusturanId = KullaniciId
			};

			_selnotia.YazdirmaGoreviDb.Ekle(yazdirmaGorevi);
			await _selnotia.SaveChangesAsync();

			return Ok();
		}
	}
}
