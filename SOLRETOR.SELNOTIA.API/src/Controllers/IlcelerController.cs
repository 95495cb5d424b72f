/*
 * Provides list, add, update and delete for districts through the unit of work. Every write checks
 * that a province is set and then calls SaveChanges. A missing record is answered with 400 and a
 * message, not 404.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.API.Controllers
{
    public class IlcelerController : SELNOTIAControllerBase
    {
        private readonly SELNOTIAUnitOfWork _selnotia;

        public IlcelerController(SELNOTIAUnitOfWork selnotia)
        {
            _selnotia = selnotia;
        }

        [HttpGet]
        public List<Ilce> Bul([FromQuery] IlceFiltre filtre)
        {
            return _selnotia.IlceDb.Bul(filtre);
        }

        [HttpPost]
        public ActionResult Ekle([FromBody] Ilce ilce)
        {
            // An IlId of 0 means no province was chosen, and the request is rejected before
            // anything is stored.
            if (ilce.IlId == 0)
            {
                return BadRequest("İl zorunludur.");
            }

            _selnotia.IlceDb.Ekle(ilce);

            _selnotia.SaveChanges();

            return Ok();
        }

        [HttpPatch("{id}")]
        public ActionResult Guncelle([FromRoute] int id, [FromBody] Ilce ilce)
        {
            // The stored district is loaded first, so a missing Id is reported before the province
            // check runs.
            var mevcutIlce = _selnotia.IlceDb.IdIleBul(id);

            if (mevcutIlce == null)
            {
                return BadRequest("İlçe bulunamadı.");
            }

            if (ilce.IlId == 0)
            {
                return BadRequest("İl zorunludur.");
            }

            // Only the province, description and code are copied onto the loaded entity. Other
            // values in the body are ignored.
            mevcutIlce.IlId = ilce.IlId;
            mevcutIlce.Aciklama = ilce.Aciklama;
            mevcutIlce.Kod = ilce.Kod;

            _selnotia.IlceDb.Guncelle(mevcutIlce);

            _selnotia.SaveChanges();

            return Ok();
        }

        [HttpDelete("{id}")]
        public ActionResult Sil([FromRoute] int id)
        {
            var mevcutIlce = _selnotia.IlceDb.IdIleBul(id);

            if (mevcutIlce == null)
            {
                return BadRequest("İlçe bulunamadı.");
            }

            // Deletion works on the loaded entity, and the change is stored only when SaveChanges
            // runs.
            _selnotia.IlceDb.Sil(mevcutIlce);

            _selnotia.SaveChanges();

            return Ok();
        }
    }
}
