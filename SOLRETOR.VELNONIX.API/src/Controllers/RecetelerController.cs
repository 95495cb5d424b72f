/*
 * Serves recipe data under api/Receteler: recipe headers, their product and consumption lines, and
 * the component lists of a product line. List queries pass the caller's firm number from the token
 * claims together with the query-string filter. Each write to the component lists goes through a
 * service and is then committed by a separate SaveChanges call on the unit of work.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Security;
using SOLRETOR.VELNONIX.Infrastructure;
using System.Collections.Generic;

namespace SOLRETOR.VELNONIX.API.Controllers
{
    public class RecetelerController : VELNONIXController
    {
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<RecetelerController> _logger;
        public RecetelerController(VELNONIXUnitOfWork velnonix, ILogger<RecetelerController> logger)
        {
            _velnonix = velnonix;
            _logger = logger;
        }

        [HttpGet]
        public List<Recete> Bul([FromQuery] ReceteFiltre filtre)
        {
            return _velnonix.ReceteDb.Bul(FirmaNo, filtre);
        }

        [HttpGet("{id}")]
        public ActionResult<Recete> IdIleBul(int id)
        {
            // The Recete returned by the repository is wrapped into ActionResult<Recete> by
            // implicit conversion.
            return _velnonix.ReceteDb.IdIleBul(id);
        }

        [HttpGet("Mamuller")]
        public List<ReceteMamul> MamulBul([FromQuery] ReceteMamulFiltre filtre)
        {
            return _velnonix.ReceteMamulDb.Bul(FirmaNo, filtre);
        }

        [HttpGet("Sarflar")]
        public List<ReceteSarf> SarfBul([FromQuery] ReceteSarfFiltre filtre)
        {
            return _velnonix.ReceteSarfDb.Bul(FirmaNo, filtre);
        }

        [HttpGet("Mamuller/{receteMamulId}/Bilesenler")]
        public List<ReceteMamulBilesen> MamulBilesenBul(int receteMamulId)
        {
            return _velnonix.ServiceContext.MamulBilesenService.ReceteBilesenleriniListele(receteMamulId);
        }

        [HttpPut("Mamuller/{receteMamulId}/Bilesenler")]
        public ActionResult MamulBilesenKaydet(int receteMamulId, [FromBody] List<ReceteMamulBilesen> bilesenler)
        {
            // The service call runs first and SaveChanges only after it returns, so an exception
            // from the service skips this action's SaveChanges.
            _velnonix.ServiceContext.MamulBilesenService.ReceteBilesenleriniKaydet(receteMamulId, bilesenler);
            _velnonix.SaveChanges();
            return Ok();
        }

        [HttpPost("Mamuller/{receteMamulId}/Bilesenler/TiplerdenEkle")]
        public ActionResult MamulBilesenTiplerdenEkle(int receteMamulId, [FromBody] MamulBilesenTiplerdenEkleDTO dto)
        {
            // Firm number and user id come from the token, not the body; the DTO supplies only the
            // rows, the row count and the per-row quantity.
            _velnonix.ServiceContext.MamulBilesenService.ReceteBilesenleriniTiplerdenEkle(receteMamulId, dto.Satirlar, dto.SatirSayisi, dto.SatirMiktari, FirmaNo, KullaniciId);
            _velnonix.SaveChanges();
            return Ok();
        }

        [HttpPost("Mamuller/{receteMamulId}/Bilesenler/Paket")]
        public ActionResult MamulBilesenPaketOlustur(int receteMamulId, [FromBody] MamulBilesenPaketOlusturDTO dto)
        {
            // The selected component ids, with the package's new code and name, are handed to the
            // service together with the caller's firm number.
            _velnonix.ServiceContext.MamulBilesenService.ReceteMamulBilesenPaketOlustur(receteMamulId, dto.BilesenIdleri, dto.BilesenKodu, dto.BilesenAdi, FirmaNo);
            _velnonix.SaveChanges();
            return Ok();
        }

        [HttpDelete("Mamuller/Bilesenler/{bilesenId}")]
        public ActionResult MamulBilesenSil(int bilesenId)
        {
            // Deletion is addressed by component id alone, with no product line in the route.
            _velnonix.ServiceContext.MamulBilesenService.ReceteBilesenSil(bilesenId);
            _velnonix.SaveChanges();
            return Ok();
        }
    }
}
