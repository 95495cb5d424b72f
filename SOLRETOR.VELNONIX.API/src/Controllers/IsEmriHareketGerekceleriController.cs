/*
 * Offers one read-only endpoint that passes the query-string filter unchanged to the
 * IsEmriHareketGerekcesi repository on the unit of work and returns what it finds; nothing is
 * written or saved here.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure;

namespace SOLRETOR.VELNONIX.API.Controllers
{
    public class IsEmriHareketGerekceleriController : VELNONIXController
    {
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<IsEmriHareketGerekceleriController> _logger;
        public IsEmriHareketGerekceleriController(VELNONIXUnitOfWork velnonix, ILogger<IsEmriHareketGerekceleriController> logger)
        {
            _velnonix = velnonix;
            _logger = logger;
        }

        [HttpGet]
        public IEnumerable<IsEmriHareketGerekcesi> Bul([FromQuery] IsEmriHareketGerekcesiFiltre filtre)
        {
            // Filter fields missing from the query string keep their default values.
            return _velnonix.IsEmriHareketGerekcesiDb.Bul(filtre);
        }
    }
}
