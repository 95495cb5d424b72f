/*
 * Exposes HTTP endpoints to read, add, update and delete IzlemeNumarasiSablonu records through the
 * unit of work, each write committed by SaveChanges. Two further endpoints preview a number built
 * from a posted template and fetch a batch of incremented numbers from the service layer. The
 * batch is scoped by the base controller's ERP database, firm and period values.
 */
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.API.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Text;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.API.Controllers
{
    public class IzlemeNumarasiSablonlariController : SELNOTIAControllerBase
    {
        private readonly SELNOTIAUnitOfWork _selnotia;

        public IzlemeNumarasiSablonlariController(SELNOTIAUnitOfWork selnotia)
        {
            _selnotia = selnotia;
        }

        [HttpGet]
        public IzlemeNumarasiSablonu Bul()
        {
            // Bul takes no id, so this GET has no parameters and returns whatever single template
            // the store yields.
            return _selnotia.IzlemeNumarasiSablonuDb.Bul();
        }

        [HttpPost]
        public ActionResult Ekle([FromBody] IzlemeNumarasiSablonu sablon)
        {
            // The record passes through the base class's KayitBilgisiGuncelle before it reaches
            // the store, and SaveChanges then commits it.
            KayitBilgisiGuncelle(sablon.Id, sablon);
            _selnotia.IzlemeNumarasiSablonuDb.Ekle(sablon);
            _selnotia.SaveChanges();
            return Ok();
        }

        [HttpPatch("{id}")]
        public ActionResult Guncelle(int id, [FromBody] IzlemeNumarasiSablonu sablon)
        {
            // The route id overwrites any Id sent in the body, so the body cannot point the update
            // at a different record.
            sablon.Id = id;
            KayitBilgisiGuncelle(sablon.Id, sablon);
            _selnotia.IzlemeNumarasiSablonuDb.Guncelle(sablon);
            _selnotia.SaveChanges();
            return Ok();
        }

        [HttpDelete("{id}")]
        public ActionResult Sil(int id)
        {
            var sablon = _selnotia.IzlemeNumarasiSablonuDb.IdIleBul(id);

            // An unknown id returns 404, and nothing is removed or saved.
            if (sablon == null)
                return NotFound();

            _selnotia.IzlemeNumarasiSablonuDb.Sil(sablon);
            _selnotia.SaveChanges();
            return Ok();
        }

        [HttpPost("Kontrol")]
        public ActionResult KontrolEt([FromBody] IzlemeNumarasiSablonuKontrolEtIstek istek)
        {
            IzlemeNumarasiSablonIslemleri islemleri = new IzlemeNumarasiSablonIslemleri();

            // Fixed dates and an empty list of daily last numbers are used, so the preview reads
            // no stored counters and gives the same result for the same template.
            IzlemeNumarasiOlusturDegerler degerler = new IzlemeNumarasiOlusturDegerler
            {
                Tarih = new DateTime(2025, 1, 29),
                FisTarihi = new DateTime(2025, 1, 29),
                GunlukSonNumaralar = new List<IzlemeNumarasiSablonuGunlukSonNumara>()
            };

            // The template comes straight from the request body and does not need to be saved
            // first.
            string numara = islemleri.NumaraOlustur(istek.Sablon, degerler);

            return new JsonResult(new { Numara = numara });
        }

        [HttpPost("NumaraArttir")]
        public ActionResult NumaraArttir([FromQuery] int adet)
        {
            // adet comes from the query string, and the database, firm and period come from the
            // base controller.
            var numaralar = _selnotia.ServiceContext.IzlemeNumarasiSablonlariService.NumaraArttir(this.ERPVeritabani, this.FirmaNo, this.DonemNo, adet);

            return new JsonResult(new { Numaralar = numaralar });
        }
    }
}
