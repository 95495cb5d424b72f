/*
 * Generates serial/lot numbers under api/SeriLotlar. The body's parameters are checked for a
 * minimum starting-number length. They are then handed, with the caller's firm and period numbers,
 * to the serial-lot service, whose result is returned with status 200.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using SOLRETOR.Logo.DTO;
using SOLRETOR.Logo.Models;
using SOLRETOR.VELNONIX.Infrastructure;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.API.Controllers
{
    public class SeriLotlarController : VELNONIXController
    {
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<SeriLotlarController> _logger;
        public SeriLotlarController(VELNONIXUnitOfWork velnonix, ILogger<SeriLotlarController> logger)
        {
            _velnonix = velnonix;
            _logger = logger;
        }

        [HttpPost]
        public ActionResult<List<LG_FFF_PP_SERILOTN>> Uret([Required][FromBody]SeriLotNumarasiUretDto parametreler)
        {
            // Starting numbers shorter than four characters are rejected with 400 before the
            // service is called; "123" fails, "0001" passes.
            if (parametreler.BaslangicNo.Length < 4)
            {
                return BadRequest("Başlangıç numarası en az 4 karakter olmalıdır.");
            }

            var result = _velnonix.ServiceContext.SeriLotService.SeriLotNumarasiUret(FirmaNo, DonemNo, parametreler);

            return Ok(result);
        }
    }
}
