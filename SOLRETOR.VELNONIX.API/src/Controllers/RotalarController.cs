/*
 * Read-only endpoints under api/Rotalar: one lists all routes from the repository, the other
 * returns the operation plan rows for one route id. Neither passes the caller's firm number,
 * unlike the recipe endpoints.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.API.Controllers
{
    public class RotalarController : VELNONIXController
    {
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<RotalarController> _logger;
        public RotalarController(VELNONIXUnitOfWork velnonix, ILogger<RotalarController> logger)
        {
            _velnonix = velnonix;
            _logger = logger;
        }

        [HttpGet]
        public IEnumerable<Rota> Bul()
        {
            return _velnonix.RotaDb.Listele();
        }

        [HttpGet("{id}/Operasyonlar")]
        public IEnumerable<RotaPlani> RotaOperasyonlari(int id)
        {
            // The id from the URL is used as the route id when querying the plan repository.
            return _velnonix.RotaPlaniDb.RotaIdIleBul(id);
        }
    }
}
