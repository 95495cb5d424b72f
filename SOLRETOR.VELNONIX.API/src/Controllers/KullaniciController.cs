/*
 * Exposes authorized endpoints that read users through KullaniciDatabase: list all, fetch one by
 * id, and look up a name and password posted as form fields. Each action creates its own database
 * object and blanks Sifre before returning a user.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.VELNONIX.API.Business;
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.Models;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.API.Controllers
{
	[Authorize]
	[Route("api/[controller]")]
	[ApiController]
	public class KullaniciController : ControllerBase
	{
		[HttpGet]
		public ActionResult<IEnumerable<Kullanici>> Get()
		{
			var database = new KullaniciDatabase();

			List<Kullanici> liste = database.Kullanicilar();

			// Clears Sifre on every listed user before the list is returned.
			liste.ForEach(x => x.Sifre = string.Empty);

			return liste;
		}

		[HttpGet("{id}")]
		public ActionResult<Kullanici> Get(int id)
		{
			var database = new KullaniciDatabase();

			Kullanici kullanici = database.Kullanici(id);

			// An unknown id yields null, which is returned without clearing.
			if (kullanici != null)
				kullanici.Sifre = string.Empty;

			return kullanici;
		}

		[HttpPost("Giris")]
		public ActionResult<Kullanici> Get([FromForm][Required] string kullaniciAdi, [FromForm] string? sifre)
		{
			var database = new KullaniciDatabase();
			// A missing sifre field is passed as an empty string.
			Kullanici kullanici = database.KullaniciBul(kullaniciAdi, sifre ?? string.Empty);

			// No match throws instead of returning a status result.
			if (kullanici == null)
				throw new InvalidOperationException("Bilgiler doğru değil");

			kullanici.Sifre = string.Empty;

			return kullanici;
		}
	}
}
