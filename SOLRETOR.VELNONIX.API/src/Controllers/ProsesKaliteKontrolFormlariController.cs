/*
 * Exposes quality-control form definitions and their filled-in entries over HTTP under
 * api/ProsesKaliteKontrolFormlari. Form reads go straight to a repository on the unit of work,
 * while entries are read and written through a service reached via the unit of work's service
 * context. Create and update both end in the same Kaydet call. They differ only in which audit
 * fields the controller stamps beforehand.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure;
using System;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.API.Controllers
{
    public class ProsesKaliteKontrolFormlariController : VELNONIXController
    {
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<ProsesKaliteKontrolFormlariController> _logger;

        public ProsesKaliteKontrolFormlariController(VELNONIXUnitOfWork velnonix, ILogger<ProsesKaliteKontrolFormlariController> logger)
        {
            _velnonix = velnonix;
            _logger = logger;
        }

        [HttpGet]
        public List<ProsesKaliteKontrolFormu> Listele()
        {
            return _velnonix.ProsesKaliteKontrolFormuDb.Listele();
        }

        [HttpGet("{id}")]
        public ProsesKaliteKontrolFormu IdIleBul(int id)
        {
            return _velnonix.ProsesKaliteKontrolFormuDb.IdIleBul(id);
        }

        [HttpGet("Girisler/{id}")]
        public ProsesKaliteKontrolFormGirisiDTO ProsesKaliteKontrolFormGirisiBul(int id)
        {
            return _velnonix.ServiceContext.ProsesKaliteKontrolService.IdIleBul(id);
        }

        [HttpPost("Girisler")]
        public ActionResult ProsesKaliteKontrolFormGirisiEkle(ProsesKaliteKontrolFormGirisiDTO giris)
        {
            // Creation stamps the creator from the token's user-id claim and the server's local
            // time, overwriting whatever the client sent for these fields.
            giris.OlusturanId = KullaniciId;
            giris.OlusturmaTarihi = DateTime.Now;
            
            _velnonix.ServiceContext.ProsesKaliteKontrolService.Kaydet(giris);

            return Ok();
        }

        [HttpPatch("Girisler")]
        public ActionResult ProsesKaliteKontrolFormGirisiGuncelle(ProsesKaliteKontrolFormGirisiDTO giris)
        {
            // Updates stamp only the editor fields and leave the creator fields as they arrive in
            // the body.
            giris.DuzenleyenId = KullaniciId;
            giris.DuzenlenmeTarihi = DateTime.Now;

            _velnonix.ServiceContext.ProsesKaliteKontrolService.Kaydet(giris);

            return Ok();
        }
    }
}
