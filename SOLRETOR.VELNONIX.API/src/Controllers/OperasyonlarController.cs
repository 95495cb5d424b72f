/*
 * Serves read-only endpoints for Operasyon records and their IsEmri lists and totals. Operation
 * records come from OperasyonDb, and work order data comes from IsEmriService, scoped by FirmaNo,
 * DonemNo and KullaniciId.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using SOLRETOR.VELNONIX.Infrastructure;

namespace SOLRETOR.VELNONIX.API.Controllers
{
    public class OperasyonlarController : VELNONIXController
    {
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<OperasyonlarController> _logger;
        public OperasyonlarController(VELNONIXUnitOfWork velnonix, ILogger<OperasyonlarController> logger)
        {
            _velnonix = velnonix;
            _logger = logger;
        }

        [HttpGet]
        public IEnumerable<Operasyon> Operasyonlar()
        {
            return _velnonix.OperasyonDb.Listele();
        }

        [HttpGet("{id}")]
        public ActionResult<Operasyon> IdIleBul(int id)
        {
            var operasyon = _velnonix.OperasyonDb.IdIleBul(id);
            if (operasyon == null)
            {
                // A missing operation yields 404.
                return NotFound();
            }
            return operasyon;
        }

        [HttpGet("IsEmirleri/Toplamlar")]
        public List<IsEmriUretimToplamBilgisi> OperasyonIsEmirleriToplamlariniBul([FromQuery] IsEmriFiltre filtre)
        {
            // No route id is applied here, so the totals cover whatever the filter selects.
            return _velnonix.ServiceContext.IsEmriService.OperasyonIsEmirleriToplamlariniBul(FirmaNo, DonemNo, filtre, KullaniciId);
        }

        [HttpGet("{id}/IsEmirleri")]
        public List<IstasyonIsEmriViewModel> IsEmirleriniBul(int id, [FromQuery] IsEmriFiltre filtre)
        {
            // The station list method is reused with OperasyonId taken from the route, overriding
            // any value in the query string.
            filtre.OperasyonId = id;
            return _velnonix.ServiceContext.IsEmriService.IstasyonIsEmirleriniBul(FirmaNo, DonemNo, filtre, KullaniciId);
        }
    }
}
