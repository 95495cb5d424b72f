/*
 * Provides list, add, update and delete for provinces through the unit of work. Writes require a
 * country and are saved right away. An unknown Id is answered with 400 and a message.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.API.Controllers
{
    public class IllerController : SELNOTIAControllerBase
    {
        private readonly SELNOTIAUnitOfWork _selnotia;

        public IllerController(SELNOTIAUnitOfWork selnotia)
        {
            _selnotia = selnotia;
        }

        [HttpGet]
        public List<Il> Bul([FromQuery] IlFiltre filtre)
        {
            return _selnotia.IlDb.Bul(filtre);
        }

        [HttpPost]
        public ActionResult Ekle([FromBody] Il il)
        {
            // A UlkeId of 0 means no country was given, so the province is not stored.
            if (il.UlkeId == 0)
            {
                return BadRequest("Ülke zorunludur.");
            }

            _selnotia.IlDb.Ekle(il);

            _selnotia.SaveChanges();

            return Ok();
        }

        [HttpPatch("{id}")]
        public ActionResult Guncelle([FromRoute] int id, [FromBody] Il il)
        {
            // The existing record is looked up before validation, so an unknown Id takes priority
            // over a missing country.
            var mevcutIl = _selnotia.IlDb.IdIleBul(id);

            if (mevcutIl == null)
            {
                return BadRequest("İl bulunamadı.");
            }

            if (il.UlkeId == 0)
            {
                return BadRequest("Ülke zorunludur.");
            }

            // Only the country, description and code are written to the tracked record. Any other
            // values sent are dropped.
            mevcutIl.UlkeId = il.UlkeId;
            mevcutIl.Aciklama = il.Aciklama;
            mevcutIl.Kod = il.Kod;

            _selnotia.IlDb.Guncelle(mevcutIl);

            _selnotia.SaveChanges();

            return Ok();
        }

        [HttpDelete("{id}")]
        public ActionResult Sil([FromRoute] int id)
        {
            var mevcutIl = _selnotia.IlDb.IdIleBul(id);

            if (mevcutIl == null)
            {
                return BadRequest("İl bulunamadı.");
            }

            // The loaded record is removed and the removal is stored by the following SaveChanges.
            _selnotia.IlDb.Sil(mevcutIl);

            _selnotia.SaveChanges();

            return Ok();
        }
    }
}
