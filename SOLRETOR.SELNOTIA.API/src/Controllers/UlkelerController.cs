/*
 * Lists, adds, edits and deletes countries through UlkeDb and commits each change with
 * SaveChanges. None of these calls use the caller's database, firm or period.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.API.Controllers
{
	public class UlkelerController : SELNOTIAControllerBase
	{
		private readonly SELNOTIAUnitOfWork _selnotia;

		public UlkelerController(SELNOTIAUnitOfWork selnotia)
		{
			_selnotia = selnotia;
		}

		[HttpGet]
		public List<Ulke> Bul([FromQuery] UlkeFiltre filtre)
		{
			return _selnotia.UlkeDb.Bul(filtre);
		}

		[HttpPost]
		public ActionResult Ekle([FromBody] Ulke ulke)
		{
			_selnotia.UlkeDb.Ekle(ulke);

			_selnotia.SaveChanges();

			return Ok();
		}

		[HttpPatch("{id}")]
		public ActionResult Guncelle([FromRoute] int id, [FromBody] Ulke ulke)
		{
			// The route id selects the record; any id in the body is not used.
			var eklenecekUlke = _selnotia.UlkeDb.IdIleBul(id);

			if (eklenecekUlke == null)
			{
				return BadRequest("Ülke bulunamadı.");
			}

			// Only Aciklama and Kod are copied onto the loaded record.
			eklenecekUlke.Aciklama = ulke.Aciklama;
			eklenecekUlke.Kod = ulke.Kod;

			_selnotia.UlkeDb.Guncelle(eklenecekUlke);

			_selnotia.SaveChanges();

			return Ok();
		}

		[HttpDelete("{id}")]
		public ActionResult Sil([FromRoute] int id)
		{
			var silinecekUlke = _selnotia.UlkeDb.IdIleBul(id);

			// An unknown id returns 400 before anything is removed.
			if (silinecekUlke == null)
			{
				return BadRequest("Ülke bulunamadı.");
			}

			_selnotia.UlkeDb.Sil(silinecekUlke);

			_selnotia.SaveChanges();

			return Ok();
		}
	}
}
