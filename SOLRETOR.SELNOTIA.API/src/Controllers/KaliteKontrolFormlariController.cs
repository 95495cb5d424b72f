/*
 * Serves the HTTP endpoints for quality control form definitions: filtered listing, loading one
 * form as a DTO through KaliteKontrolFormuService, creating and updating through the service's
 * KaydetAsync, and deleting. Unlike the form-entry controller, this controller opens no explicit
 * transaction around its saves.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.ApplicationCore.Attributes;
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.API.Controllers;

public class KaliteKontrolFormlariController : SELNOTIAControllerBase
{
	private readonly SELNOTIAUnitOfWork _selnotia;

	public KaliteKontrolFormlariController(SELNOTIAUnitOfWork selnotia)
	{
		_selnotia = selnotia;
	}

	[HttpGet]
	[KullaniciIslem(KullaniciIslemTuru.KaliteKontrolFormuGoruntule)]
	public List<KaliteKontrolFormu> Bul([FromQuery] KaliteKontrolFormuFiltre filtre)
	{
		return _selnotia.KaliteKontrolFormuDb.Bul(ERPVeritabani, FirmaNo, DonemNo, filtre);
	}

	[HttpGet("{id}")]
	[KullaniciIslem(KullaniciIslemTuru.KaliteKontrolFormuGoruntule)]
	public async Task<ActionResult<KaliteKontrolFormuDto>> IdIleBul(int id)
	{
		var form = _selnotia.KaliteKontrolFormuDb.IdIleBul(id);
		if (form == null)
			return BadRequest("Form bulunamadı");

		var dto = await _selnotia.ServiceContext.KaliteKontrolFormuService.FormDtoOlusturAsync(form);
		return dto;
	}

	[HttpPost]
	[KullaniciIslem(KullaniciIslemTuru.KaliteKontrolFormuEkle)]
	public async Task<ActionResult> Ekle(KaliteKontrolFormuDto form)
	{
		// Create and update share KaydetAsync; a zero Id marks the body as new, and form.Id is
		// read afterwards for the response.
		if (form.Id != 0)
			return BadRequest("Id 0 olmalıdır");

		await _selnotia.ServiceContext.KaliteKontrolFormuService.KaydetAsync(ERPVeritabani, FirmaNo, DonemNo, form, KullaniciId);
		KullaniciIslemKaynakIdAta(form.Id);
		KullaniciIslemAciklamaAta("Form: " + form.Aciklama);
		return Ok(new { Id = form.Id });
	}

	[HttpPut("{id}")]
	[KullaniciIslem(KullaniciIslemTuru.KaliteKontrolFormuDegistir)]
	public async Task<ActionResult> Guncelle(int id, KaliteKontrolFormuDto form)
	{
		// The route id is compared first, so PUT 0 with body Id 0 passes this check and is then
		// rejected by the zero check below.
		if (id != form.Id)
			return BadRequest("Id ile form.Id aynı değil");

		if (form.Id == 0)
			return BadRequest("Id 0 olamaz");

		await _selnotia.ServiceContext.KaliteKontrolFormuService.KaydetAsync(ERPVeritabani, FirmaNo, DonemNo, form, KullaniciId);
		KullaniciIslemAciklamaAta("Form: " + form.Aciklama);
		return Ok();
	}

	[HttpDelete("{id}")]
	[KullaniciIslem(KullaniciIslemTuru.KaliteKontrolFormuSil)]
	public async Task<ActionResult> Sil(int id)
	{
		var form = _selnotia.KaliteKontrolFormuDb.IdIleBul(id);
		if (form == null)
			return BadRequest("Form bulunamadı");

		// A form that still has entries is refused before anything is removed, so this endpoint
		// does not delete a form that entries refer to.
		if (_selnotia.KaliteKontrolFormuDb.FormGirisiVarMi(id))
			return BadRequest($"'{form.Aciklama}' formuna ait kayıtlar bulunduğundan silinemez.");

		_selnotia.KaliteKontrolFormuDb.Sil(form);
		await _selnotia.SaveChangesAsync();
		KullaniciIslemAciklamaAta("Form: " + form.Aciklama);
		return Ok();
	}
}
