/*
 * Serves one read-only endpoint that returns every Operator record from the OperatorDb repository
 * on the unit of work, with no filter and no firm scoping applied here.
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
    public class OperatorlerController : VELNONIXController
    {
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<MakinelerController> _logger;
        public OperatorlerController(VELNONIXUnitOfWork velnonix, ILogger<MakinelerController> logger)
        {
            _velnonix = velnonix;
            _logger = logger;
        }

        [HttpGet]
        public List<Operator> Bul()
        {
            return _velnonix.OperatorDb.Listele();
        }
    }
}
