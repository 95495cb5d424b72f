/*
 * Manages general number templates within the caller's ERP database, firm and period. A template
 * is found by type, added, updated or deleted, and changes are saved through the unit of work. A
 * record outside the caller's scope is answered as not found. A separate endpoint builds a sample
 * number from a posted template without touching storage, and another asks the template service to
 * produce a given count of numbers.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.API.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Text;
using SOLRETOR.SELNOTIA.Infrastructure;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.SELNOTIA.API.Controllers
{
    public class GenelNumaraSablonlariController : SELNOTIAControllerBase
    {

        private readonly SELNOTIAUnitOfWork _selnotia;

        public GenelNumaraSablonlariController(SELNOTIAUnitOfWork selnotia)
        {
            _selnotia = selnotia;
        }

        [HttpGet]
        public ActionResult<GenelNumaraSablonu> Bul([Required][FromQuery] GenelNumaraSablonTuru tur)
        {
            // Scope values come from the base controller, so a caller only sees templates for its
            // own database, firm and period.
            return _selnotia.GenelNumaraSablonuDb.Bul(ERPVeritabani, FirmaNo, DonemNo, tur);
        }

        [HttpPost]
        public ActionResult Ekle([FromBody] GenelNumaraSablonlariIstek istek)
        {
            // The scope is taken from the caller, not from the request, and each requested field
            // is copied into a new field entity.
            GenelNumaraSablonu sablon = new GenelNumaraSablonu()
            {
                ERPVeritabani = ERPVeritabani,
                FirmaNo = FirmaNo,
                DonemNo = DonemNo,
                Aciklama = istek.Aciklama,
                Tur = istek.Tur,
                Alanlar = istek.Alanlar.Select(x =>
                {
                    return new GenelNumaraSablonAlani()
                    {
                        SiraNo = x.SiraNo,
                        Tur = x.Tur,
                        Deger = x.Deger,
                    };
                }).ToList()
            };

            // Record info is stamped before the template is added, and the change is stored by
            // SaveChanges.
            KayitBilgisiGuncelle(sablon.Id, sablon);

            _selnotia.GenelNumaraSablonuDb.Ekle(sablon);

            _selnotia.SaveChanges();

            return Ok();
        }

        [HttpPatch("{id}")]
        public ActionResult Guncelle(int id, [FromBody] GenelNumaraSablonu istek)
        {

            var sablon = _selnotia.GenelNumaraSablonuDb.IdIleBul(id);

            if (sablon == null)
            {
                return NotFound();
            }

            // A template from another database, firm or period gets the same 404 as a missing one,
            // so it can't be edited across scopes.
            if (sablon.ERPVeritabani != ERPVeritabani || sablon.FirmaNo != FirmaNo || sablon.DonemNo != DonemNo)
            {
                return NotFound();
            }

            // The request's description, type and fields are written onto the loaded template, so
            // its scope and record info stay. A field keeps its Id only if it belongs to this
            // template; any other field is added as new, and stored fields left out are deleted.
            sablon.Aciklama = istek.Aciklama;
            sablon.Tur = istek.Tur;
            sablon.Alanlar = istek.Alanlar.Select(x =>
            {
                // Example: if the stored fields have Ids 5 and 6 and the request sends 5, 9 and 0,
                // the results get Ids 5, 0 and 0.
                return new GenelNumaraSablonAlani()
                {
                    Id = sablon.Alanlar.Any(y => y.Id == x.Id) ? x.Id : 0,
                    GenelNumaraSablonuId = sablon.Id,
                    SiraNo = x.SiraNo,
                    Tur = x.Tur,
                    Deger = x.Deger,
                };
            }).ToList();

            // Record info is stamped on the loaded record, which now carries the request's values
            // and is what gets saved.
            KayitBilgisiGuncelle(sablon.Id, sablon);

            _selnotia.GenelNumaraSablonuDb.Guncelle(sablon);

            _selnotia.SaveChanges();

            return Ok();
        }

        [HttpDelete("{id}")]
        public ActionResult Sil(int id)
        {

            var isyeri = _selnotia.GenelNumaraSablonuDb.IdIleBul(id);

            if (isyeri == null)
            {
                return NotFound();
            }

            // The same scope check as in the update, so a delete can't reach another firm's or
            // period's template.
            if (isyeri.ERPVeritabani != ERPVeritabani || isyeri.FirmaNo != FirmaNo || isyeri.DonemNo != DonemNo)
            {
                return NotFound();
            }

            _selnotia.GenelNumaraSablonuDb.Sil(isyeri);

            _selnotia.SaveChanges();

            return Ok();
        }

        [HttpPost("Kontrol")]
        public ActionResult KontrolEt([FromBody] GenelNumaraSablonuKontrolEtIstek istek)
        {
            GenelNumaraSablonIslemleri sablonIslemleri = new GenelNumaraSablonIslemleri();
            // The template is run against fixed sample dates and an empty list of daily last
            // numbers. The result is only a preview of the number's shape, and nothing is read or
            // saved.
            GenelNumaraOlusturDegerler degerler = new GenelNumaraOlusturDegerler
            {
                Tarih = new DateTime(2025, 1, 29), // Örnek tarih
                FisTarihi = new DateTime(2025, 1, 29), // Örnek tarih
                GunlukSonNumaralar = new List<GenelNumaraSablonuGunlukSonNumara>(),
            };
            var result = sablonIslemleri.NumaraOlustur(istek.Sablon, degerler);
            return new JsonResult(new { result });
        }


        [HttpPost("NumaraUret")]
        public ActionResult NumaraArttir([FromQuery] GenelNumaraSablonTuru tur, [FromQuery] int adet)
        {
            // The type and count are handed to the service, and its result is wrapped as the
            // "result" property of a JSON object.
            var result = _selnotia.ServiceContext.GenelNumaraSablonlariService.NumaraArttir(ERPVeritabani, FirmaNo, DonemNo, tur, adet);
            return new JsonResult(new { result });
        }
    }
}
