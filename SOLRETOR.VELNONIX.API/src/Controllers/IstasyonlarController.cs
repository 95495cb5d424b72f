/*
 * Serves read-only endpoints for Istasyon records and the IsEmri data tied to them. Station
 * lookups go to the IstasyonDb repository, while work order lists and totals are scoped by the
 * base controller's FirmaNo and DonemNo. The routes that carry a station id write it into the
 * filter first, so the path overrides any IstasyonId in the query string.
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
    public class IstasyonlarController : VELNONIXController
    {
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<IstasyonlarController> _logger;
        public IstasyonlarController(VELNONIXUnitOfWork velnonix, ILogger<IstasyonlarController> logger)
        {
            _velnonix = velnonix;
            _logger = logger;
        }

        [HttpGet]
        public IEnumerable<Istasyon> Istasyonlar()
        {
            return _velnonix.IstasyonDb.Listele();
        }

        [HttpGet("{id}")]
        public ActionResult<Istasyon> IdIleBul(int id)
        {
            var istasyon = _velnonix.IstasyonDb.IdIleBul(id);
            // A missing station yields 404 instead of an empty body.
            if (istasyon == null)
            {
                return NotFound();
            }
            return istasyon;
        }

        [HttpGet("IsEmirleri/Toplamlar")]
        public List<IsEmriUretimToplamBilgisi> IstasyonIsEmirleriToplamlariniBul([FromQuery] IsEmriFiltre filtre)
        {
            // No route id is applied here, so the totals cover whatever the filter selects.
            return _velnonix.ServiceContext.IsEmriService.IstasyonIsEmirleriToplamlariniBul(FirmaNo, DonemNo, filtre, KullaniciId);
        }

        [HttpGet("{id}/IsEmirleri")]
        public List<IstasyonIsEmriViewModel> IsEmirleriniBul(int id, [FromQuery] IsEmriFiltre filtre)
        {
            filtre.IstasyonId = id;
            return _velnonix.ServiceContext.IsEmriService.IstasyonIsEmirleriniBul(FirmaNo, DonemNo, filtre, KullaniciId);
        }

        [HttpGet("{id}/IsEmirleri/SureciBekleyenler")]
        public List<SureciBekleyenIsEmri> SureciBekleyenIsEmirleriniBul(int id, [FromQuery] IsEmriFiltre filtre)
        {
            filtre.IstasyonId = id;
            // Unlike the list above, this read calls the repository directly and passes no
            // KullaniciId.
            return _velnonix.IsEmriDb.SureciBekleyenIsEmirleriniBul(FirmaNo, DonemNo, filtre);
        }
    }
}
