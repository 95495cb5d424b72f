/*
 * Returns the shipping agents from the ERP context chosen by the caller's ERPVeritabani, without
 * any filter or firm scope.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.API.Controllers
{
	public class TasiyicilarController : SELNOTIAControllerBase
	{
		private readonly SELNOTIAUnitOfWork _selnotia;

		public TasiyicilarController(SELNOTIAUnitOfWork selnotia)
		{
			_selnotia = selnotia;
		}

		[HttpGet]
		public List<SOLRETOR.Logo.Models.L_SHPAGENT> Get()
		{
			var SELNOTIAContext = _selnotia.GetERPContext(ERPVeritabani);

			return SELNOTIAContext.SHPAGENT.Bul();
		}
	}
}
