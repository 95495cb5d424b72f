/*
 * Serves the HTTP endpoints for quality control form entries: paged listing, loading one entry as
 * a DTO, saving new or changed entries, deleting them, and listing goods-receipt, goods-out,
 * shipment-plan and warehouse-transfer documents and lines that still await control. Read
 * endpoints pass straight through to KaliteKontrolFormGirisiDb with ERPVeritabani, FirmaNo and
 * DonemNo from the base controller. Writes go through KaliteKontrolFormGirisiService inside a
 * transaction opened on the shared SELNOTIAUnitOfWork. On failure that transaction is rolled back
 * and the exception rethrown, so the user-action id and description are set only after a
 * successful commit.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.ApplicationCore.Attributes;
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.SELNOTIA.API.Controllers;

public class KaliteKontrolFormGirisleriController : SELNOTIAControllerBase
{
	/// <summary>
	/// One unit of work serves both the repositories and the services, so a transaction begun in a
	/// write action also covers the service calls made through its ServiceContext.
	/// </summary>
	private readonly SELNOTIAUnitOfWork _selnotia;

	public KaliteKontrolFormGirisleriController(SELNOTIAUnitOfWork selnotia)
	{
		_selnotia = selnotia;
	}

	[HttpGet]
	[KullaniciIslem(KullaniciIslemTuru.KaliteKontrolFormGirisiGoruntule)]
	public SayfaListe<KaliteKontrolFormGirisi> Listele([FromQuery] int sayfaNo, [FromQuery] int satirLimiti, [FromQuery] KaliteKontrolFormGirisiFiltre filtre)
	{
		// Paging and filtering are left entirely to the repository; sayfaNo and satirLimiti are
		// forwarded unchecked.
		return _selnotia.KaliteKontrolFormGirisiDb.Bul(ERPVeritabani, FirmaNo, DonemNo, sayfaNo, satirLimiti, filtre);
	}

	[HttpGet("{id}")]
	[KullaniciIslem(KullaniciIslemTuru.KaliteKontrolFormGirisiGoruntule)]
	public async Task<ActionResult<KaliteKontrolFormGirisiDto>> IdIleBul(int id, [FromQuery] int? formId)
	{
		// id != 0 → mevcut kaydı düzenleme modu: giriş kaydı getirilir, form ondan bulunur
		// id == 0 → yeni kayıt modu: formId ile form tanımı bulunur, giriş null kalır

		KaliteKontrolFormu form;
		KaliteKontrolFormGirisi? giris = null;

		// When id is nonzero the formId query value is ignored and the form always comes from the
		// stored entry, so GET 12?formId=5 uses the form of entry 12, not form 5.
		if (id == 0)
		{
			if (!formId.HasValue)
				return BadRequest("formId zorunludur");

			form = _selnotia.KaliteKontrolFormuDb.IdIleBul(formId.Value);
			if (form == null)
				return BadRequest("Form bulunamadı");
		}
		else
		{
			giris = _selnotia.KaliteKontrolFormGirisiDb.IdIleBul(id);
			if (giris == null)
				return BadRequest("Form girişi bulunamadı");

			form = _selnotia.KaliteKontrolFormuDb.IdIleBul(giris.KaliteKontrolFormuId);
			if (form == null)
				return BadRequest("Form tanımı bulunamadı");
		}

		// In the new-entry mode giris is still null here, so the service has only the form
		// definition to build the DTO from.
		var dto = await _selnotia.ServiceContext.KaliteKontrolFormGirisiService.GirisDtoOlusturAsync(form, giris);
		KullaniciIslemAciklamaAta($"Form: {dto.Aciklama}, Tarih: {dto.Tarih:dd.MM.yyyy}");

		return Ok(dto);
	}

	[HttpPost]
	[KullaniciIslem(KullaniciIslemTuru.KaliteKontrolFormGirisiEkle)]
	public async Task<ActionResult> EkleAsync(KaliteKontrolFormGirisiDto giris)
	{
		// Insert and update both call KaydetTxAsync; this check is the only thing that selects the
		// insert path, rejecting any body with a nonzero Id.
		if (giris.Id != 0)
			return BadRequest("Id 0 olmalıdır");

		try
		{
			_selnotia.BeginTransaction();
			// KaydetTxAsync runs between BeginTransaction and CommitTransaction, so everything it
			// writes commits or rolls back as one unit.
			await _selnotia.ServiceContext.KaliteKontrolFormGirisiService.KaydetTxAsync(giris, KullaniciId);
			_selnotia.CommitTransaction();
		}
		catch
		{
			_selnotia.RollbackTransaction();
			// The bare throw keeps the original stack trace, and because it leaves the method, the
			// id and description calls below run only after a commit.
			throw;
		}

		// giris.Id is read after the save, so whatever id the service has written back into the
		// DTO is what gets recorded and returned.
		KullaniciIslemKaynakIdAta(giris.Id);
		KullaniciIslemAciklamaAta($"Açıklama: {giris.Aciklama}, Tarih: {giris.Tarih:dd.MM.yyyy}");
		return Ok(new { Id = giris.Id });
	}

	[HttpPatch]
	[KullaniciIslem(KullaniciIslemTuru.KaliteKontrolFormGirisiDegistir)]
	public async Task<ActionResult> GuncelleAsync(KaliteKontrolFormGirisiDto giris)
	{
		// The PATCH route carries no id; the entry to update is identified only by the Id in the
		// body, which must be nonzero.
		if (giris.Id == 0)
			return BadRequest("Id 0 olamaz");

		try
		{
			_selnotia.BeginTransaction();
			await _selnotia.ServiceContext.KaliteKontrolFormGirisiService.KaydetTxAsync(giris, KullaniciId);
			_selnotia.CommitTransaction();
		}
		catch
		{
			_selnotia.RollbackTransaction();
			throw;
		}

		KullaniciIslemKaynakIdAta(giris.Id);
		KullaniciIslemAciklamaAta($"Açıklama: {giris.Aciklama}, Tarih: {giris.Tarih:dd.MM.yyyy}");
		return Ok(new { Id = giris.Id });
	}

	[HttpDelete("{id}")]
	[KullaniciIslem(KullaniciIslemTuru.KaliteKontrolFormGirisiSil)]
	public async Task<ActionResult> Sil(int id)
	{
		var giris = _selnotia.KaliteKontrolFormGirisiDb.IdIleBul(id);
		if (giris == null)
			return BadRequest($"Form girişi bulunamadı. Id: {id}");

		try
		{
			_selnotia.BeginTransaction();
			// The delete is saved before the links are processed, and both happen in one
			// transaction, so a failure in any link update also undoes the delete.
			_selnotia.KaliteKontrolFormGirisiDb.Sil(giris);
			await _selnotia.SaveChangesAsync();

			// Baglantilar is read from the entity loaded before the delete, so each link it holds
			// is passed to BaglantiDurumlariniGuncelleTx even after the row is removed.
			foreach (var baglanti in giris.Baglantilar)
				_selnotia.ServiceContext.KaliteKontrolFormGirisiService.BaglantiDurumlariniGuncelleTx(baglanti);

			_selnotia.CommitTransaction();
		}
		catch
		{
			_selnotia.RollbackTransaction();
			throw;
		}

		KullaniciIslemAciklamaAta($"Açıklama: {giris.Aciklama}, Tarih: {giris.Tarih:dd.MM.yyyy}");
		return Ok();
	}

	[HttpGet("Bekleyenler/MalKabulFisleri")]
	[KullaniciIslem(KullaniciIslemTuru.KaliteKontrolFormGirisiBekleyenGoruntule)]
	public List<KaliteKontrolBekleyenFisDto> KontrolBekleyenMalKabulFisleriBul([FromQuery] KaliteKontrolBekleyenFiltre filtre)
	{
		// The pending-control endpoints below all take the same filter type and differ only in the
		// repository query they call; document lists return KaliteKontrolBekleyenFisDto and line
		// lists return KaliteKontrolBekleyenFisSatiriDto.
		return _selnotia.KaliteKontrolFormGirisiDb.KontrolBekleyenMalKabulFisleriBul(ERPVeritabani, FirmaNo, DonemNo, filtre);
	}

	[HttpGet("Bekleyenler/MalKabulFisSatirlari")]
	[KullaniciIslem(KullaniciIslemTuru.KaliteKontrolFormGirisiBekleyenGoruntule)]
	public List<KaliteKontrolBekleyenFisSatiriDto> KontrolBekleyenMalKabulSatirlariBul([FromQuery] KaliteKontrolBekleyenFiltre filtre)
	{
		return _selnotia.KaliteKontrolFormGirisiDb.KontrolBekleyenMalKabulSatirlariBul(ERPVeritabani, FirmaNo, DonemNo, filtre);
	}

	[HttpGet("Bekleyenler/SevkiyatPlaniFisleri")]
	[KullaniciIslem(KullaniciIslemTuru.KaliteKontrolFormGirisiBekleyenGoruntule)]
	public List<KaliteKontrolBekleyenFisDto> KontrolBekleyenSevkiyatPlaniFisleriBul([FromQuery] KaliteKontrolBekleyenFiltre filtre)
	{
		return _selnotia.KaliteKontrolFormGirisiDb.KontrolBekleyenSevkiyatPlaniFisleriBul(ERPVeritabani, FirmaNo, DonemNo, filtre);
	}

	[HttpGet("Bekleyenler/MalCikisFisleri")]
	[KullaniciIslem(KullaniciIslemTuru.KaliteKontrolFormGirisiBekleyenGoruntule)]
	public List<KaliteKontrolBekleyenFisDto> KontrolBekleyenMalCikisFisleriBul([FromQuery] KaliteKontrolBekleyenFiltre filtre)
	{
		return _selnotia.KaliteKontrolFormGirisiDb.KontrolBekleyenMalCikisFisleriBul(ERPVeritabani, FirmaNo, DonemNo, filtre);
	}

	[HttpGet("Bekleyenler/MalCikisFisSatirlari")]
	[KullaniciIslem(KullaniciIslemTuru.KaliteKontrolFormGirisiBekleyenGoruntule)]
	public List<KaliteKontrolBekleyenFisSatiriDto> KontrolBekleyenMalCikisSatirlariBul([FromQuery] KaliteKontrolBekleyenFiltre filtre)
	{
		return _selnotia.KaliteKontrolFormGirisiDb.KontrolBekleyenMalCikisSatirlariBul(ERPVeritabani, FirmaNo, DonemNo, filtre);
	}

	[HttpGet("Bekleyenler/DepoTransferFisleri")]
	[KullaniciIslem(KullaniciIslemTuru.KaliteKontrolFormGirisiBekleyenGoruntule)]
	public List<KaliteKontrolBekleyenFisDto> KontrolBekleyenDepoTransferFisleriBul([FromQuery] KaliteKontrolBekleyenFiltre filtre)
	{
		return _selnotia.KaliteKontrolFormGirisiDb.KontrolBekleyenDepoTransferFisleriBul(ERPVeritabani, FirmaNo, DonemNo, filtre);
	}

	[HttpGet("Bekleyenler/DepoTransferFisSatirlari")]
	[KullaniciIslem(KullaniciIslemTuru.KaliteKontrolFormGirisiBekleyenGoruntule)]
	public List<KaliteKontrolBekleyenFisSatiriDto> KontrolBekleyenDepoTransferSatirlariBul([FromQuery] KaliteKontrolBekleyenFiltre filtre)
	{
		return _selnotia.KaliteKontrolFormGirisiDb.KontrolBekleyenDepoTransferSatirlariBul(ERPVeritabani, FirmaNo, DonemNo, filtre);
	}
}
