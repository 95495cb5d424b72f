/*
 * Serves production records from the VELNONIX API and consumption links from the local database.
 * The paged list needs a VELNONIX client for the caller's database, firm and period. It forwards
 * the filter to that client and maps each returned item to UretimDto, keeping the page metadata.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure;
using SOLRETOR.SELNOTIA.Infrastructure.Converters;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.API.SDK;

namespace SOLRETOR.SELNOTIA.API.Controllers
{
	public class UretimlerController : SELNOTIAControllerBase
	{
		private readonly SELNOTIAUnitOfWork _selnotia;

		public UretimlerController(SELNOTIAUnitOfWork selnotia)
		{
			_selnotia = selnotia;
		}

		[HttpGet]
		public async Task<SayfaListe<UretimDto>> GetAsync([FromQuery] UretimSayfaFiltre filtre)
		{
			// A null client means no VELNONIX settings exist for this scope, so the request fails
			// instead of returning an empty page.
			var velnonixApiClient = _selnotia.GetVELNONIXApiClientOrDefault(ERPVeritabani, FirmaNo, DonemNo) ?? throw new InvalidOperationException("VELNONIX ayarları yapılmalıdır");
			var velnonixUretimSayfaListe = await velnonixApiClient.UretimlerAsync(filtre);

			// Only Liste is converted; ToplamAdet, SayfaNo and SatirLimiti are copied unchanged.
			return new SayfaListe<UretimDto>
			{
				ToplamAdet = velnonixUretimSayfaListe.ToplamAdet,
				Liste = velnonixUretimSayfaListe.Liste.Select(VELNONIXUretimSELNOTIAUretim.UretimOlustur).ToList(),
				SayfaNo = velnonixUretimSayfaListe.SayfaNo,
				SatirLimiti = velnonixUretimSayfaListe.SatirLimiti
			};
		}

		[HttpGet("Sarflar/DepoTransferFisi/Satirlar")]
		public List<DepoTransferFisSatiriUretimSarfBilgisi> DepoTransferFisSatiriUretimSarflar([FromQuery] List<int> uretimSarfIdleri)
		{
			// The ids come from repeated query keys and are looked up locally, not through
			// VELNONIX.
			return _selnotia.DepoTransferFisSatiriUretimSarfDb.UretimSarfIdlerIleBul(uretimSarfIdleri);
		}
	}
}
