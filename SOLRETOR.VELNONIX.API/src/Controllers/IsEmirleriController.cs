/*
 * Serves HTTP endpoints for IsEmri records through the injected VELNONIXUnitOfWork. Reads go
 * straight to a repository or service and return its result as is. Where the route carries an id,
 * that id is written into the incoming filter, so the path rather than the query string decides
 * which record is read. Writes call a service or repository first and then SaveChanges on the same
 * unit of work, so this controller commits nothing if the first call throws. Several routes share
 * one service method and differ only in the enum value they pass: ParcaliUretimTur for the
 * shipment kinds and IsEmriIslemTuru for the revision kinds.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.API.Models;
using SOLRETOR.VELNONIX.ApplicationCore.DTO;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Views;
using SOLRETOR.VELNONIX.Infrastructure;

namespace SOLRETOR.VELNONIX.API.Controllers
{
    public class IsEmirleriController : VELNONIXController
    {
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<IsEmirleriController> _logger;
        public IsEmirleriController(VELNONIXUnitOfWork velnonix, ILogger<IsEmirleriController> logger)
        {
            _velnonix = velnonix;
            _logger = logger;
        }

        [HttpPatch("{id}/Durum")]
        public ActionResult IsEmriDurumunuDegistir(int id, [FromBody] IsEmriDurumunuDegistirParametreler parametreler)
        {
            // The reason is always marked as defined and entered, whatever the client sends; only
            // its text and value come from the body.
            var gerekceDTO = new GerekceGirDTO
            {
                GerekceTanimliMi = true,
                GirildiMi = true,
                Gerekce = parametreler.Gerekce,
                GerekceDeger = parametreler.GerekceDeger
            };
            // Besides the new status and the reason, the service gets the IsEmriMakine id list
            // from the body and the caller's KullaniciId from the base controller.
            _velnonix.ServiceContext.IsEmriService.IsEmriDurumunuDegistir(id, parametreler.Durum, gerekceDTO, parametreler.IsEmriMakineIdler, KullaniciId);
            _velnonix.SaveChanges();
            return Ok();
        }

        [HttpPatch("{id}/SurecDevamOnay")]
        public ActionResult IsEmriSurecDevamOnayDegistir(int id, [FromBody] ApiParametre<bool> parametre)
        {
            var isEmri = _velnonix.IsEmriDb.IdIleBul(id);
            // An unknown id answers 404 before anything is changed or saved.
            if (isEmri == null)
            {
                return NotFound();
            }
            // The flag is stored as a short: true becomes 1 and false becomes 0.
            isEmri.SurecDevamOnay = (short)(parametre.Deger ? 1 : 0);
            _velnonix.IsEmriDb.Guncelle(isEmri);
            _velnonix.SaveChanges();
            return Ok();
        }

        [HttpGet("{id}/Mamuller/{uretimMamulId}/Miktarlar")]
        public IsEmriMamulMiktarBilgisi IsEmriMamulMiktarBilgisiAl(int id, int uretimMamulId)
        {
            return _velnonix.IsEmriMalzemeHareketiDb.IsEmriMamulMiktarBilgisiAl(id, uretimMamulId);
        }

        [HttpGet("{id}/Sarflar/{uretimSarfId}/Miktarlar")]
        public IsEmriSarfMiktarBilgisi IsEmriSarfMiktarBilgisiAl(int id, int uretimSarfId, [FromQuery] ParcaliUretimTur tur)
        {
            // The service takes the ParcaliUretimTur from the query string second and uretimSarfId
            // third, which is not the order they appear in the route.
            return _velnonix.IsEmriMalzemeHareketiDb.IsEmriSarfMiktarBilgisiAl(id, tur, uretimSarfId);
        }
        
        [HttpGet("{id}/Sevkler")]
        public List<IsEmriMalzemeHareketi> IsEmriSevkleriAl(int id, [FromQuery] IsEmriMalzemeHareketiFiltre filtre)
        {
            // Any IsEmriId sent in the query string is overwritten, so Bul always receives the id
            // from the path.
            filtre.IsEmriId = id;
            return _velnonix.IsEmriMalzemeHareketiDb.Bul(filtre);
        }

        [HttpPost("{id}/Sevkler/Onay/Mamul")]
        public ActionResult<int> IsEmriMamulSevkKaydet(int id, IsEmriMamulSevkKaydetDTO parametreler)
        {
            IsEmriMalzemeHareketi malzemeHareketi =
                _velnonix.ServiceContext.IsEmriSevkService.IsEmriMamulSevkKaydet(id, parametreler, KullaniciId);
            _velnonix.SaveChanges();
            
            // Only the Id of the movement returned by the service goes back, and it is read after
            // SaveChanges; for example, a movement with Id 57 yields 200 with body 57.
            return Ok(malzemeHareketi.Id);
        }
        
        [HttpPost("{id}/Sevkler/Onay/Sarf")]
        public ActionResult IsEmriSarfSevkKaydet(int id, IsEmriSarfSevkKaydetDTO parametreler)
        {
            // The Sarf, Fire and Tuketim routes share one service method and one body type; only
            // the ParcaliUretimTur value passed here tells them apart.
            _velnonix.ServiceContext.IsEmriSevkService.IsEmriSarfSevkKaydet(id, ParcaliUretimTur.Sarf, parametreler, KullaniciId);
            _velnonix.SaveChanges();
            
            return Ok();
        }

        [HttpPost("{id}/Sevkler/Onay/Fire")]
        public ActionResult IsEmriFireSevkKaydet(int id, IsEmriSarfSevkKaydetDTO parametreler)
        {
            _velnonix.ServiceContext.IsEmriSevkService.IsEmriSarfSevkKaydet(id, ParcaliUretimTur.Fire, parametreler, KullaniciId);
            _velnonix.SaveChanges();
            
            return Ok();
        }
        
        [HttpPost("{id}/Sevkler/Onay/Tuketim")]
        public ActionResult IsEmriTuketimSevkKaydet(int id, IsEmriSarfSevkKaydetDTO parametreler)
        {
            _velnonix.ServiceContext.IsEmriSevkService.IsEmriSarfSevkKaydet(id, ParcaliUretimTur.Tuketim, parametreler, KullaniciId);
            _velnonix.SaveChanges();
            
            return Ok();
        }


        [HttpPost("{id}/Sevkler/Ret")]
        public ActionResult IsEmriMamulSevkRetKaydet(int id, IsEmriMamulRetKaydetDTO parametreler)
        {
            // Rejections use their own DTO and service method and pass no ParcaliUretimTur.
            _velnonix.ServiceContext.IsEmriSevkService.IsEmriMamulRetKaydet(id, parametreler, KullaniciId);
            _velnonix.SaveChanges();
            
            return Ok();
        }

        [HttpPost("{id}/RevizeIsEmirleri/Tadilat")]
        public ActionResult IsEmrineAitRevizeTadilatIsEmirleriniOlustur(int id)
        {
            // Both revision routes call the same service method; the IsEmriIslemTuru value,
            // RevizeTadilat here and RevizeTekrarUretim below, is the only difference between
            // them.
            _velnonix.ServiceContext.IsEmriSevkService.RevizeIsEmirleriniOlustur(id, IsEmriIslemTuru.RevizeTadilat);
            _velnonix.SaveChanges();
            
            return Ok();
        }

        [HttpPost("{id}/RevizeIsEmirleri/TekrarUretim")]
        public ActionResult IsEmrineAitRevizeTekrarUretimIsEmirleriniOlustur(int id)
        {
            _velnonix.ServiceContext.IsEmriSevkService.RevizeIsEmirleriniOlustur(id, IsEmriIslemTuru.RevizeTekrarUretim);
            _velnonix.SaveChanges();
            
            return Ok();
        }

        [HttpPost("Revizeler/Sarflar")]
        public ActionResult RevizeIsEmriEkSarfEkle([FromBody] List<RevizeIsEmriEkSarf> revizeIsEmriEkSarflar)
        {
            // An empty list is answered with 400 before the service or SaveChanges runs.
            if (revizeIsEmriEkSarflar.Count == 0)
            {
                return BadRequest();
            }
            _velnonix.ServiceContext.IsEmriSevkService.RevizeIsEmriEkSarfEkle(revizeIsEmriEkSarflar);
            _velnonix.SaveChanges();
            return Ok();
        }

        [HttpGet("{id}/ProsesKaliteKontrolFormlari")]
        public List<ProsesKaliteKontrolFormu> IsEmriKaliteKontrolFormlari(int id)
        {
            var isEmri = _velnonix.IsEmriDb.IdIleBul(id);
            // The work order's operation supplies the comma-separated list of form ids that limits
            // the result.
            var operasyon = _velnonix.OperasyonDb.IdIleBul(isEmri.OperasyonId);
            var formlar = _velnonix.ProsesKaliteKontrolFormuDb.Listele();
            // A blank or whitespace-only list means no restriction, so every form is returned.
            if (string.IsNullOrWhiteSpace(operasyon.KaliteKontrolFormIdleri))
            {
                return formlar;
            }
            // Each comma-separated part must parse as an int, or int.Parse throws; for example,
            // "3,7" gives [3, 7], and only the forms with Id 3 or 7 are returned.
            var kontrolFormIdleri = operasyon.KaliteKontrolFormIdleri.Split(",").Select(x => int.Parse(x)).ToList();
            return formlar.Where(x => kontrolFormIdleri.Contains(x.Id)).ToList();
        }

        [HttpGet("{id}/Makineler")]
        public List<IsEmriMakine> IsEmriMakineler(int id)
        {
            return _velnonix.IsEmriMakineDb.IsEmriIdIleBul(id);
        }

        /// <summary>
        /// This method shares its name with the GET above; verb and route tell them apart, and this
        /// one takes an IsEmriMakine id rather than a work order id.
        /// </summary>
        [HttpPatch("Makineler/{isEmriMakineId}/Durum")]
        public ActionResult IsEmriMakineler(int isEmriMakineId, [FromBody] IsEmriMakineDurumunuDegistirParametreler parametreler)
        {
            // A single service call gets the machine entry id, the new status and the caller's id;
            // the SaveChanges below commits whatever it records.
            _velnonix.ServiceContext.MakineService.IsEmriMakineVeIsEmriDurumunuDegistir(isEmriMakineId,
                parametreler.Durum, KullaniciId);
            _velnonix.SaveChanges();
            return Ok();
        }
    }
}
