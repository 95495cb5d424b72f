/*
 * Serves read-only lookups of Masraf records from the MasrafDb repository on the unit of work.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure;

namespace SOLRETOR.VELNONIX.API.Controllers
{
    public class MasraflarController : VELNONIXController
    {
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<MasraflarController> _logger;
        public MasraflarController(VELNONIXUnitOfWork velnonix, ILogger<MasraflarController> logger)
        {
            _velnonix = velnonix;
            _logger = logger;
        }

        [HttpGet]
        public IEnumerable<Masraf> Bul()
        {
            // An empty MasrafFiltre is passed, so the only scoping is the base controller's
            // FirmaNo.
            return _velnonix.MasrafDb.Bul(FirmaNo, new MasrafFiltre());
        }

        [HttpGet("{id}")]
        public Masraf IdIleBul(int id)
        {
            // A null result is returned as is, and ASP.NET Core writes a null object result as 204
            // No Content by default.
            return _velnonix.MasrafDb.IdIleBul(id);
        }
    }
}
