/*
 * Exposes query and write endpoints for stock locations kept in SELNOTIAUnitOfWork, scoped to the
 * caller's ERPVeritabani and FirmaNo from the base controller. List queries pass that scope
 * straight to StokYeriDb. Single-record reads, updates and deletes load by id first and then check
 * ownership through FirmayaAit. Writes build or modify entities and then commit with SaveChanges.
 * The totals query first resolves a unit multiplier through the ERP firm context.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.API.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.API.Controllers
{
	public class StokYerleriController : SELNOTIAControllerBase
	{
		private readonly SELNOTIAUnitOfWork _selnotia;

		public StokYerleriController(SELNOTIAUnitOfWork selnotia)
		{
			_selnotia = selnotia;
		}

		[HttpGet]
		public List<StokYeri> Bul([FromQuery] StokYeriFiltre filtre)
		{
			// StokYeriDb does the filtering; this method only adds the caller's database and firm.
			return _selnotia.StokYeriDb.Bul(ERPVeritabani, FirmaNo, filtre);
		}

		[HttpGet("{id}")]
		public StokYeri IdIleBulId(int id)
		{
			var stokYeri = _selnotia.StokYeriDb.IdIleBul(id);

			// A record from another database or firm gets the same null result as an id that does
			// not exist.
			if (stokYeri != null && !FirmayaAit(stokYeri))
			{
				return null!;
			}

			return stokYeri;
		}

		private bool FirmayaAit(StokYeri stokYeri)
		{
			// Both values must match, so the same firm number under a different ERP database does
			// not count as owned.
			return stokYeri.ERPVeritabani == ERPVeritabani && stokYeri.FirmaNo == FirmaNo;
		}

		[HttpGet("ToplamMiktar")]
		public List<StokYeriToplamMiktar> ToplamMiktarlariBul(
			[FromQuery] int malzemeId,
			[FromQuery] int birimId,
			[FromQuery] short? ambarNo = null,
			[FromQuery] bool? aktif = null)
		{
			// The multiplier comes from the ERP firm's Malzeme service, not from StokYeriDb. Its
			// Carpan1 and Carpan2 are then passed into the totals query along with DonemNo.
			var erpContext = _selnotia.GetERPContext(ERPVeritabani);
			var firmaContext = erpContext.GetFirmContext(FirmaNo);
			var birimCarpani = firmaContext.Services.Malzeme.MalzemeBirimCarpaniBul(malzemeId, birimId);

			// An unknown malzemeId/birimId pair throws instead of returning an empty list.
			if (birimCarpani == null)
			{
				throw new InvalidOperationException("Birim çarpanı bulunamadı");
			}

			return _selnotia.StokYeriDb.StokYeriToplamMiktarlariniBul(
				ERPVeritabani,
				FirmaNo,
				DonemNo,
				malzemeId,
				birimCarpani.Carpan1,
				birimCarpani.Carpan2,
				ambarNo,
				aktif);
		}

		[HttpGet("MalzemeMiktarlari")]
		public List<MalzemeStokYeriMiktari> MalzemeMiktarlariniBul(
			[FromQuery] List<int> malzemeIdleri,
			[FromQuery] List<short> ambarNolari)
		{
			return _selnotia.ServiceContext.StokYeriService.MalzemeStokYeriMiktarlariniBul(ERPVeritabani, FirmaNo, DonemNo, malzemeIdleri, ambarNolari);
		}

		[HttpPost]
		public ActionResult Ekle([FromBody] StokYeriEkleDuzenleIstek istek)
		{
			// Database and firm come from the caller, never from the body. Ozellikler items are
			// copied without Id or StokYeriId, so each one starts as a new row.
			var stokYeri = new StokYeri
			{
				ERPVeritabani = ERPVeritabani,
				FirmaNo = FirmaNo,
				BolumId = istek.BolumId,
				Kod = istek.Kod,
				Aciklama = istek.Aciklama,
				AmbarNo = istek.AmbarNo,
				AmbarAdi = istek.AmbarAdi,
				SiraNo = istek.SiraNo,
				Aktif = istek.Aktif,
				Ozellikler = istek.Ozellikler.Select(x => new StokYeriOzellik
				{
					SiraNo = x.SiraNo,
					Aciklama = x.Aciklama,
					Tur = x.Tur,
					Birim = x.Birim,
					Deger = x.Deger,
					Aktif = x.Aktif,
				}).ToList()
			};

			_selnotia.StokYeriDb.Ekle(stokYeri);
			_selnotia.SaveChanges();

			return Ok();
		}

		[HttpPost("TopluEkle")]
		public ActionResult TopluEkle([FromBody] TopluStokYeriEkleIstek istek)
		{
			// The service builds the whole numbered range from BaslangicSayisi to BitisSayisi, and
			// only the count of created records reaches the response.
			var eklenenStokYerleri = _selnotia.ServiceContext.StokYeriService.StokYerleriOlustur(
				istek.SabitYazi,
				istek.BaslangicSayisi,
				istek.BitisSayisi,
				istek.BolumId,
				istek.Aciklama,
				istek.AmbarNo,
				istek.AmbarAdi,
				ERPVeritabani,
				FirmaNo);

			return Ok($"{eklenenStokYerleri.Count} adet stok yeri başarıyla eklendi.");
		}

		[HttpPatch("{id}")]
		public ActionResult Guncelle(int id, [FromBody] StokYeriEkleDuzenleIstek istek)
		{
			var stokYeri = _selnotia.StokYeriDb.IdIleBul(id);

			// Missing and foreign records give the same 400 response.
			if (stokYeri == null || !FirmayaAit(stokYeri))
			{
				return BadRequest("Stok Yeri bulunamadı");
			}

			stokYeri.BolumId = istek.BolumId;
			stokYeri.Kod = istek.Kod;
			stokYeri.Aciklama = istek.Aciklama;
			stokYeri.AmbarNo = istek.AmbarNo;
			stokYeri.AmbarAdi = istek.AmbarAdi;
			stokYeri.SiraNo = istek.SiraNo;
			stokYeri.Aktif = istek.Aktif;
			// The property list is replaced as a whole. Unlike Ekle, Id and StokYeriId are taken
			// from the request, so those ids reach Guncelle.
			stokYeri.Ozellikler = istek.Ozellikler.Select(x => new StokYeriOzellik
			{
				Id = x.Id,
				StokYeriId = x.StokYeriId,
				SiraNo = x.SiraNo,
				Aciklama = x.Aciklama,
				Tur = x.Tur,
				Birim = x.Birim,
				Deger = x.Deger,
				Aktif = x.Aktif,
			}).ToList();

			_selnotia.StokYeriDb.Guncelle(stokYeri);
			_selnotia.SaveChanges();

			return Ok();
		}

		[HttpDelete("{id}")]
		public ActionResult Sil(int id)
		{
			var stokYeri = _selnotia.StokYeriDb.IdIleBul(id);

			if (stokYeri == null || !FirmayaAit(stokYeri))
			{
				return BadRequest("Stok yeri bulunamadı");
			}

			// This check runs only after ownership passes. A false result stops the delete before
			// anything is removed.
			var silinebilir = _selnotia.StokYeriDb.StokYeriSilinebilirMi(id);

			if (!silinebilir)
			{
				return BadRequest("Stok yeri fişlerde kullanıldığı için silinemez.");
			}

			_selnotia.StokYeriDb.Sil(stokYeri);
			_selnotia.SaveChanges();

			return Ok();
		}
	}
}
