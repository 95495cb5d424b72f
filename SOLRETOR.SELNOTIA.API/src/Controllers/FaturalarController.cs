/*
 * Serves a filtered list of invoices, read through the ERP contexts for the caller's database,
 * firm and period.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Views;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.API.Controllers
{
    public class FaturalarController : SELNOTIAControllerBase
    {

        private readonly SELNOTIAUnitOfWork _selnotia;

        public FaturalarController(SELNOTIAUnitOfWork selnotia)
        {
            _selnotia = selnotia;
        }

        [HttpGet]
        public SayfaListe<Fatura> Get([FromQuery] FaturaSayfaFiltre filtre)
        {
            // Each context narrows the scope in turn: database, then firm, then period. The filter
            // is applied on the period's invoice set.
            return _selnotia.GetERPContext(ERPVeritabani).GetFirmContext(FirmaNo).GetPeriodContext(DonemNo).INVOICE.ViewBul(filtre);
        }
    }
}
