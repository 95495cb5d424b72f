/*
 * Serves order slips and their lines for the caller's ERPVeritabani, FirmaNo and DonemNo, which
 * come from SELNOTIAControllerBase. Slip lists and province/district lists are queried through the
 * period context's ORFICHE set. Line searches go through SiparisFisiService with the same three
 * values. A single slip is read by a SiparisService built over the period context.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Services;
using SOLRETOR.Logo.Views;
using SOLRETOR.SELNOTIA.Infrastructure;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.API.Controllers
{
    public class SiparisFisleriController : SELNOTIAControllerBase
    {
        private readonly SELNOTIAUnitOfWork _selnotia;
        public SiparisFisleriController(SELNOTIAUnitOfWork selnotia)
        {
            _selnotia = selnotia;
        }

        [HttpGet]
        [Obsolete("Cari ve sevkiyat adresi listesi sorgu satırına sığmayabileceğinden POST api/SiparisFisleri/Ara kullanılmalı")]
        public SayfaListe<SiparisFisi> Get([FromQuery] SiparisFisiSayfaFiltre filtre)
        {
            // The context chain narrows first to database, then firm, then period. The GET and
            // POST slip searches run the same ViewBul query and differ only in whether the filter
            // is read from the query string or the body.
            return _selnotia.GetERPContext(ERPVeritabani)
                .GetFirmContext(FirmaNo)
                .GetPeriodContext(DonemNo)
                .ORFICHE.ViewBul(filtre);
        }

        [HttpPost("Ara")]
        public SayfaListe<SiparisFisi> Ara([FromBody] SiparisFisiSayfaFiltre filtre)
        {
            return _selnotia.GetERPContext(ERPVeritabani)
                .GetFirmContext(FirmaNo)
                .GetPeriodContext(DonemNo)
                .ORFICHE.ViewBul(filtre);
        }

        [HttpPost("IlIlceler")]
        public List<SiparisIlIlce> IlIlceler([FromBody] SiparisFisiFiltre filtre)
        {
            // Uses the unpaged SiparisFisiFiltre, so a plain list comes back instead of a
            // SayfaListe.
            return _selnotia.GetERPContext(ERPVeritabani)
                .GetFirmContext(FirmaNo)
                .GetPeriodContext(DonemNo)
                .ORFICHE.IlIlceBul(filtre);
        }

        [HttpGet("Satirlar")]
        [Obsolete("Cari ve sevkiyat adresi listesi sorgu satırına sığmayabileceğinden POST api/SiparisFisleri/Satirlar/Ara kullanılmalı")]
        public SayfaListe<ApplicationCore.DTO.SiparisFisSatiriDto> Get([FromQuery] SiparisFisSatiriSayfaFiltre filtre, [FromQuery] ApplicationCore.SelnotiaModul? modul)
        {
            // The scope is passed as arguments rather than as a resolved context. The optional
            // modul is forwarded unchanged and is null when the query string leaves it out.
            return _selnotia.ServiceContext
                .SiparisFisiService
                .SiparisFisSatiriBul(ERPVeritabani, FirmaNo, DonemNo, filtre, modul);
        }

        [HttpPost("Satirlar/Ara")]
        public SayfaListe<ApplicationCore.DTO.SiparisFisSatiriDto> SatirAra([FromBody] SiparisFisSatiriSayfaFiltre filtre, [FromQuery] ApplicationCore.SelnotiaModul? modul)
        {
            return _selnotia.ServiceContext
                .SiparisFisiService
                .SiparisFisSatiriBul(ERPVeritabani, FirmaNo, DonemNo, filtre, modul);
        }

        [HttpGet("{id}")]
        public LG_FFF_PP_ORFICHE IdIleBul(int id)
        {
            // A new SiparisService is built on each call and none is kept on the controller.
            var service = new SiparisService(_selnotia.GetERPContext(ERPVeritabani).GetFirmContext(FirmaNo).GetPeriodContext(DonemNo));
            return service.IdIleBul(id);
        }

    }
}
