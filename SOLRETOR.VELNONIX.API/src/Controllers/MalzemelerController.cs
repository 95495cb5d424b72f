/*
 * Serves read-only lookups of ERP material, unit-set and barcode records. Every call first
 * resolves the firm context from the base controller's FirmaNo, so each query runs against that
 * firm's tables.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.VELNONIX.Infrastructure;

namespace SOLRETOR.VELNONIX.API.Controllers
{
    public class MalzemelerController : VELNONIXController
    {
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<MalzemelerController> _logger;
        public MalzemelerController(VELNONIXUnitOfWork velnonix, ILogger<MalzemelerController> logger)
        {
            _velnonix = velnonix;
            _logger = logger;
        }

        [HttpGet]
        public IEnumerable<LG_FFF_ITEMS> Istasyonlar([FromQuery] MalzemeFiltre filtre)
        {
            return _velnonix.ErpContext.GetFirmContext(FirmaNo).ITEMS.Bul(filtre);
        }

        [HttpGet("{id}")]
        public ActionResult<LG_FFF_ITEMS> IdIleBul(int id)
        {
            var istasyon = _velnonix.ErpContext.GetFirmContext(FirmaNo).ITEMS.IdIleBul(id);
            // A missing item yields 404.
            if (istasyon == null)
            {
                return NotFound();
            }
            return istasyon;
        }

        [HttpGet("{id}/Birimler")]
        public ActionResult<LG_FFF_UNITSETL> MalzemeBirimleri(int id)
        {
            var item = _velnonix.ErpContext.GetFirmContext(FirmaNo).ITEMS.IdIleBul(id);
            // Without the item there is no UNITSETREF to look up, so 404 is returned before any
            // unit query runs.
            if (item == null)
            {
                return NotFound();
            }
            // The item's UNITSETREF selects the unit-set lines to return; for example, an item
            // with UNITSETREF 4 returns the lines of set 4.
            var unitSetId = item.UNITSETREF;
            var malzemeBirimleri = _velnonix.ErpContext.GetFirmContext(FirmaNo).UNITSETL.BirimSetiReferansiIleBul(unitSetId);
            return Ok(malzemeBirimleri);
        }

        [HttpGet("Barkodlar")]
        public List<LG_FFF_UNITBARCODE> Barkodlar([FromQuery] BarkodFiltre filtre)
        {
            // The barcode search takes its criteria only from the query-string filter and has no
            // id in the route.
            return _velnonix.ErpContext.GetFirmContext(FirmaNo).UNITBARCODE.Bul(filtre);
        }
    }
}
