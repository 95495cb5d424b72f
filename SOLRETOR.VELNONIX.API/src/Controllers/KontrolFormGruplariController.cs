/*
 * Serves read-only lookups of KontrolFormGrubu records and of the CikisKontrolFormu and
 * ProsesKaliteKontrolFormu records filed under a group. Each endpoint makes a single repository
 * call on the unit of work and returns the result as is. An unknown group id therefore gives
 * whatever the repository returns for it, not a 404.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure;

namespace SOLRETOR.VELNONIX.API.Controllers
{
    public class KontrolFormGruplariController : VELNONIXController
    {
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<KontrolFormGruplariController> _logger;
        public KontrolFormGruplariController(VELNONIXUnitOfWork velnonix, ILogger<KontrolFormGruplariController> logger)
        {
            _velnonix = velnonix;
            _logger = logger;
        }

        [HttpGet]
        public IEnumerable<KontrolFormGrubu> KontrolFormGruplari()
        {
            return _velnonix.KontrolFormGrubuDb.Listele();
        }

        [HttpGet("{id}/CikisKontrolFormlari")]
        public IEnumerable<CikisKontrolFormu> CikisKontrolFormlari(int id)
        {
            return _velnonix.CikisKontrolFormuDb.KontrolFormGrubuIdIleBul(id);
        }

        [HttpGet("{id}/ProsesKaliteKontrolFormlari")]
        public IEnumerable<ProsesKaliteKontrolFormu> ProsesKaliteKontrolFormlari(int id)
        {
            return _velnonix.ProsesKaliteKontrolFormuDb.KontrolFormGrubuIdIleBul(id);
        }
    }
}
