/*
 * Lists, adds, updates and deletes branch (Sube) records through SELNOTIAUnitOfWork's SubeDb, each
 * scoped to the ERPVeritabani and FirmaNo supplied by the base class. Add and update reject a
 * CariId that CariEklendiMi reports as taken. Update and delete load the record by id and act only
 * if FirmayaAit matches it to the current database and firm, then call SaveChanges.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.API.Auth;
using SOLRETOR.SELNOTIA.API.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.API.Controllers
{
	public class SubelerController : SELNOTIAControllerBase
	{
		private readonly SELNOTIAUnitOfWork _selnotia;

		public SubelerController(SELNOTIAUnitOfWork selnotia)
		{
			_selnotia = selnotia;
		}

		[HttpGet]
		public List<Sube> Bul()
		{
			return _selnotia.SubeDb.Listele(ERPVeritabani, FirmaNo);
		}

		[HttpPost]
		public ActionResult Ekle([FromBody] SubeEkleDuzenleIstek istek)
		{
			// Passes 0 as the id, while Guncelle passes the edited record's id.
			if (_selnotia.SubeDb.CariEklendiMi(0, ERPVeritabani, FirmaNo, istek.CariId))
			{
				return BadRequest("Bu cari için bir şube kaydı zaten bulunuyor");
			}

			// Database and firm come from the base class, not the request, so the new record is
			// tied to the current firm.
			var sube = new Sube
			{
				CariId = istek.CariId,
				CariKod = istek.CariKod,
				CariUnvan = istek.CariUnvan,
				IsYeriNo = istek.IsYeriNo,
				IsYeriAdi = istek.IsYeriAdi,
				AmbarNo = istek.AmbarNo,
				AmbarAdi = istek.AmbarAdi,
				ERPVeritabani = ERPVeritabani,
				FirmaNo = FirmaNo,
			};

			_selnotia.SubeDb.Ekle(sube);
			_selnotia.SaveChanges();

			return Ok();
		}

		[HttpPatch("{id}")]
		public ActionResult Guncelle(int id, [FromBody] SubeEkleDuzenleIstek istek)
		{
			var sube = _selnotia.SubeDb.IdIleBul(id);

			// A missing record and one owned by another firm give the same response.
			if (sube == null || !FirmayaAit(sube))
			{
				return BadRequest("Şube bulunamadı");
			}

			if (_selnotia.SubeDb.CariEklendiMi(id, ERPVeritabani, FirmaNo, istek.CariId))
			{
				return BadRequest("Bu cari için bir şube kaydı zaten bulunuyor");
			}

			// ERPVeritabani and FirmaNo are left unchanged, keeping the record with its firm.
			sube.CariId = istek.CariId;
			sube.CariKod = istek.CariKod;
			sube.CariUnvan = istek.CariUnvan;
			sube.IsYeriNo = istek.IsYeriNo;
			sube.IsYeriAdi = istek.IsYeriAdi;
			sube.AmbarNo = istek.AmbarNo;
			sube.AmbarAdi = istek.AmbarAdi;

			_selnotia.SubeDb.Guncelle(sube);
			_selnotia.SaveChanges();

			return Ok();
		}

		[HttpDelete("{id}")]
		public ActionResult Sil(int id)
		{
			var sube = _selnotia.SubeDb.IdIleBul(id);

			if (sube == null || !FirmayaAit(sube))
			{
				// Unlike Guncelle, a missing or foreign record yields NotFound here.
				return NotFound();
			}

			_selnotia.SubeDb.Sil(sube);
			_selnotia.SaveChanges();

			return Ok();
		}

		private bool FirmayaAit(Sube sube)
		{
			return sube.ERPVeritabani == ERPVeritabani && sube.FirmaNo == FirmaNo;
		}
	}
}
