/*
 * Lists, adds, updates and deletes printer terminals in YaziciTerminalDb. Before each insert or
 * update, TerminalEklenebilirMi checks the name so it is not already taken. Each write commits
 * with SaveChangesAsync.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.API.Controllers
{
	public class YaziciTerminalleriController : SELNOTIAControllerBase
	{
		private readonly SELNOTIAUnitOfWork _selnotia;

		public YaziciTerminalleriController(SELNOTIAUnitOfWork selnotia)
		{
			_selnotia = selnotia;
		}

		[HttpGet]
		public List<YaziciTerminal> Get()
		{
			return _selnotia.YaziciTerminalDb.Listele();
		}

		[HttpPost]
		public async Task<ActionResult> Ekle(YaziciTerminal yaziciTerminal)
		{
			// Passing 0 here, rather than a route id as in Guncelle, is the only difference
			// between the insert check and the update check.
			var eklenebilir = _selnotia.YaziciTerminalDb.TerminalEklenebilirMi(0, yaziciTerminal.Ad);

			if (!eklenebilir)
			{
				return BadRequest("Bu terminal adı zaten mevcut");
			}

			_selnotia.YaziciTerminalDb.Ekle(yaziciTerminal);
			await _selnotia.SaveChangesAsync();

			return Ok();
		}

		[HttpPut("{id}")]
		public async Task<ActionResult> Guncelle(int id, YaziciTerminal yaziciTerminal)
		{
			var eklenebilir = _selnotia.YaziciTerminalDb.TerminalEklenebilirMi(id, yaziciTerminal.Ad);

			if (!eklenebilir)
			{
				return BadRequest("Bu terminal adı zaten mevcut");
			}

			// The route id replaces any id in the body. The posted object itself goes to Guncelle;
			// no stored record is loaded first.
			yaziciTerminal.Id = id;
			_selnotia.YaziciTerminalDb.Guncelle(yaziciTerminal);
			await _selnotia.SaveChangesAsync();

			return Ok();
		}

		[HttpDelete("{id}")]
		public async Task<ActionResult> Sil(int id)
		{
			// The record is loaded first so that an unknown id returns 400 before Sil runs.
			var silinecekSurucu = _selnotia.YaziciTerminalDb.IdIleBul(id);

			if (silinecekSurucu == null)
			{
				return BadRequest("Sürücü bulunamadı");
			}

			_selnotia.YaziciTerminalDb.Sil(silinecekSurucu);
			await _selnotia.SaveChangesAsync();

			return Ok();
		}
	}
}
