/*
 * Manages MamulBilesen records through MamulBilesenService on the unit of work, along with checks
 * and generators for codes and barcodes. Create and update share one save method: create passes id
 * 0, and update passes the route id. The firm scope comes from the base controller's FirmaNo and
 * the acting user from KullaniciId.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure;

namespace SOLRETOR.VELNONIX.API.Controllers
{
    public class MamulBilesenlerController : VELNONIXController
    {
        private readonly VELNONIXUnitOfWork _velnonix;

        public MamulBilesenlerController(VELNONIXUnitOfWork velnonix)
        {
            _velnonix = velnonix;
        }

        [HttpGet]
        public List<MamulBilesen> Bul([FromQuery] MamulBilesenFiltre filtre)
        {
            return _velnonix.ServiceContext.MamulBilesenService.BilesenleriListele(FirmaNo, filtre);
        }

        [HttpGet("{id}")]
        public ActionResult<MamulBilesen> IdIleBul(int id)
        {
            var masterBilesen = _velnonix.ServiceContext.MamulBilesenService.MasterBilesenBul(id);
            if (masterBilesen == null)
            {
                // The 404 carries a message with the id; for example, id 42 gives "Bileşen kaydı
                // bulunamadı (Id: 42).".
                return NotFound($"Bileşen kaydı bulunamadı (Id: {id}).");
            }
            return masterBilesen;
        }

        [HttpPost]
        public MamulBilesen Ekle([FromBody] MamulBilesenKaydetDTO dto)
        {
            // Passing 0 instead of a route id is the only thing that sets this call apart from
            // Guncelle below.
            return _velnonix.ServiceContext.MamulBilesenService.MasterBilesenKaydet(0, dto, FirmaNo, KullaniciId);
        }

        [HttpPut("{id}")]
        public MamulBilesen Guncelle(int id, [FromBody] MamulBilesenKaydetDTO dto)
        {
            return _velnonix.ServiceContext.MamulBilesenService.MasterBilesenKaydet(id, dto, FirmaNo, KullaniciId);
        }

        [HttpDelete("{id}")]
        public ActionResult Sil(int id)
        {
            _velnonix.ServiceContext.MamulBilesenService.MasterBilesenSil(id);
            return Ok();
        }

        [HttpGet("KodTekilMi")]
        public ActionResult<bool> KodTekilMi([FromQuery] string kod, [FromQuery] int haricId = 0)
        {
            // haricId is 0 when the query string omits it and is passed on unchanged with the firm
            // and the code.
            return _velnonix.ServiceContext.MamulBilesenService.KodTekilMi(FirmaNo, kod, haricId);
        }

        [HttpGet("BarkodKullanimda")]
        public ActionResult<bool> BarkodKullanimda([FromQuery] string barkod, [FromQuery] int haricMamulBilesenId = 0)
        {
            // haricMamulBilesenId is 0 when omitted; the barcode, firm and that id go to the
            // service in this order.
            return _velnonix.ServiceContext.MamulBilesenService.BarkodKullanimda(barkod, FirmaNo, haricMamulBilesenId);
        }

        [HttpGet("YeniBarkod")]
        public ActionResult<string> YeniBarkod([FromQuery] int sablonId)
        {
            // The next barcode comes from the given template id within the current firm.
            return _velnonix.ServiceContext.BarkodSablonuService.SonrakiBarkod(sablonId, FirmaNo);
        }

        [HttpPost("BenzersizKod")]
        public ActionResult<string> BenzersizKod([FromBody] BenzersizKodUretDTO dto)
        {
            // All inputs come from the body except the user, which comes from the base controller;
            // the Kalici flag is passed last.
            var benzersizKod = _velnonix.ServiceContext.MamulBilesenService.BenzersizKodUret(dto.MamulBilesenId, dto.UretimMamulId, dto.Barkod, dto.SeriLotKodu, dto.Miktar, KullaniciId, dto.Kalici);
            return Ok(benzersizKod);
        }
    }
}
