/*
 * A single read endpoint under api/SOLRETORProjeler binds a filter from the query string and
 * returns the projects the repository finds for it.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.API.Controllers
{
    public class SOLRETORProjelerController : VELNONIXController
    {
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<SOLRETORProjelerController> _logger;

        public SOLRETORProjelerController(VELNONIXUnitOfWork velnonix, ILogger<SOLRETORProjelerController> logger)
        {
            _velnonix = velnonix;
            _logger = logger;
        }

        [HttpGet]
        public IEnumerable<SOLRETORProje> Bul([FromQuery] SOLRETORProjeFiltre filtre)
        {
            // The filter is the only input; no firm or period number from the token is added here.
            return _velnonix.SOLRETORProjeDb.Bul(filtre);
        }
    }
}
