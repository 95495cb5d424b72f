/*
 * Serves read-only endpoints for Makine records and their IsEmri lists and totals, scoped by the
 * base controller's FirmaNo and DonemNo.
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
    public class MakinelerController : VELNONIXController
    {
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<MakinelerController> _logger;
        public MakinelerController(VELNONIXUnitOfWork velnonix, ILogger<MakinelerController> logger)
        {
            _velnonix = velnonix;
            _logger = logger;
        }

        [HttpGet]
        public List<Makine> Bul()
        {
            return _velnonix.MakineDb.Listele();
        }

        [HttpGet("IsEmirleri/Toplamlar")]
        public List<IsEmriUretimToplamBilgisi> MakineIsEmirleriToplamlariniBul([FromQuery] IsEmriFiltre filtre)
        {
            // These totals come straight from the repository with no KullaniciId, while the
            // station and operation totals go through IsEmriService.
            return _velnonix.IsEmriDb.MakineIsEmirleriToplamlariniBul(FirmaNo, DonemNo, filtre);
        }

        [HttpGet("{id}/IsEmirleri")]
        public List<IstasyonIsEmriViewModel> IsEmirleriniBul(int id, [FromQuery] IsEmriFiltre filtre)
        {
            // The station list method is reused with MakineId set from the route, so the same view
            // model comes back filtered by machine.
            filtre.MakineId = id;
            return _velnonix.ServiceContext.IsEmriService.IstasyonIsEmirleriniBul(FirmaNo, DonemNo, filtre, KullaniciId);
        }
    }
}
