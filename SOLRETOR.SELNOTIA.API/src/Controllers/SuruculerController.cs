/*
 * Manages drivers stored in SurucuDb and lists the drivers from the caller's ERP database. Inserts
 * and updates look up SurucuTCNo first so that two drivers never share it. Every write commits
 * with SaveChangesAsync.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.API.Controllers
{
	public class SuruculerController : SELNOTIAControllerBase
	{
		private readonly SELNOTIAUnitOfWork _selnotia;

		public SuruculerController(SELNOTIAUnitOfWork selnotia)
		{
			_selnotia = selnotia;
		}

		[HttpGet]
		public List<Surucu> Get()
		{
			return _selnotia.SurucuDb.Bul();
		}

		[HttpGet("ERP")]
		public List<SOLRETOR.Logo.Models.L_DRIVERS> ERPSuruculeriBul()
		{
			// Reads from the ERP context selected by ERPVeritabani, not from SurucuDb.
			return _selnotia.GetERPContext(ERPVeritabani).DRIVERS.Listele();
		}

		[HttpPost]
		public async Task<ActionResult> Ekle(Surucu surucu)
		{
			// Any stored driver with the same SurucuTCNo blocks the insert.
			var eklenecekSurucu = _selnotia.SurucuDb.SurucuTCNoIleBul(surucu.SurucuTCNo);

			if (eklenecekSurucu != null)
			{
				return BadRequest("Bu sürücü zaten mevcut");
			}

			_selnotia.SurucuDb.Ekle(surucu);
			await _selnotia.SaveChangesAsync();

			return Ok();
		}

		[HttpPut("{id}")]
		public async Task<ActionResult> Guncelle(int id, Surucu surucu)
		{
			var duzenlenilecekSurucu = _selnotia.SurucuDb.IdIleBul(id);

			if (duzenlenilecekSurucu == null)
			{
				return BadRequest("Sürücü bulunamadı");
			}

			var eklenecekSurucu = _selnotia.SurucuDb.SurucuTCNoIleBul(surucu.SurucuTCNo);

			// A match on this driver's own id is allowed, so resaving an unchanged TC number
			// succeeds.
			if (eklenecekSurucu != null && eklenecekSurucu.Id != id)
			{
				return BadRequest("Bu sürücü zaten mevcut");
			}

			// Only these five fields are copied onto the loaded entity; its Id and any other
			// values stay as stored.
			duzenlenilecekSurucu.SurucuTCNo = surucu.SurucuTCNo;
			duzenlenilecekSurucu.SurucuAd = surucu.SurucuAd;
			duzenlenilecekSurucu.SurucuSoyad = surucu.SurucuSoyad;
			duzenlenilecekSurucu.Plaka = surucu.Plaka;
			duzenlenilecekSurucu.DorseNo = surucu.DorseNo;

			_selnotia.SurucuDb.Guncelle(duzenlenilecekSurucu);
			await _selnotia.SaveChangesAsync();

			return Ok();
		}

		[HttpDelete("{id}")]
		public async Task<ActionResult> Sil(int id)
		{
			var silinecekSurucu = _selnotia.SurucuDb.IdIleBul(id);

			if (silinecekSurucu == null)
			{
				return BadRequest("Sürücü bulunamadı");
			}

			_selnotia.SurucuDb.Sil(silinecekSurucu);
			await _selnotia.SaveChangesAsync();

			return Ok();
		}
	}
}
