/*
 * Serves paged stock slip and stock line searches for the caller's ERP database, firm and period.
 * Both actions resolve the period context and pass the query-string filter to ViewBul.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Views;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.API.Controllers
{
    public class StokFisleriController : SELNOTIAControllerBase
    {
        private readonly SELNOTIAUnitOfWork _selnotia;
        public StokFisleriController(SELNOTIAUnitOfWork selnotia)
        {
            _selnotia = selnotia;
        }

        [HttpGet]
        public SayfaListe<StokFisi> Get([FromQuery] StokFisiSayfaFiltre filtre)
        {
            return _selnotia.GetERPContext(ERPVeritabani)
                .GetFirmContext(FirmaNo)
                .GetPeriodContext(DonemNo)
                .STFICHE.ViewBul(filtre);
        }

        [HttpGet("Satirlar")]
        public SayfaListe<StokFisSatiri> Get([FromQuery] StokFisSatiriSayfaFiltre filtre)
        {
            // Lines are read from STLINE rather than STFICHE, with their own filter type, and the
            // route is kept apart by the "Satirlar" segment.
            return _selnotia.GetERPContext(ERPVeritabani)
                .GetFirmContext(FirmaNo)
                .GetPeriodContext(DonemNo)
                .STLINE.ViewBul(filtre);
        }

    }
}
