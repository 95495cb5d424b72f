/*
 * Returns ERP location rows for the caller's firm. It reaches the firm context through the ERP
 * database and hands the query filter to LOCATION.Bul.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.API.Controllers
{
	public class YerlerController : SELNOTIAControllerBase
	{
		private readonly SELNOTIAUnitOfWork _selnotia;

		public YerlerController(SELNOTIAUnitOfWork selnotia)
		{
			_selnotia = selnotia;
		}

		[HttpGet]
		public List<LG_FFF_LOCATION> Get([FromQuery] LokasyonFiltre filtre)
		{
			var firmContext = _selnotia.GetERPContext(ERPVeritabani).GetFirmContext(FirmaNo);

			return firmContext.LOCATION.Bul(filtre);
		}
	}
}
