/*
 * Provides endpoints to list, add, update and delete serial/lot templates stored through the unit
 * of work, and to preview the number a template produces. Add and update first run the base-class
 * record-info helper on the template and then save. Delete first looks the record up. The Kontrol
 * endpoint only generates a number and returns it, without saving anything.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.API.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Text;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.API.Controllers;

public class SeriLotSablonlariController : SELNOTIAControllerBase
{
    private readonly SELNOTIAUnitOfWork _selnotia;

    public SeriLotSablonlariController(SELNOTIAUnitOfWork selnotia)
    {
        _selnotia = selnotia;
    }

    [HttpGet]
    public List<SeriLotSablonu> Bul()
    {
        return _selnotia.SeriLotSablonuDb.Listele();
    }

    [HttpPost]
    public ActionResult Ekle([FromBody] SeriLotSablonu sablon)
    {
        // Runs the base-class record-info helper with the template's own Id before the insert, so
        // any fields it sets are saved with the new row.
        KayitBilgisiGuncelle(sablon.Id, sablon);

        _selnotia.SeriLotSablonuDb.Ekle(sablon);
        _selnotia.SaveChanges();

        return Ok();
    }

    [HttpPatch("{id}")]
    public ActionResult Guncelle(int id, [FromBody] SeriLotSablonu sablon)
    {
        // The route id overrides any Id in the body, so the update always targets the record named
        // in the URL.
        sablon.Id = id;

        KayitBilgisiGuncelle(sablon.Id, sablon);

        _selnotia.SeriLotSablonuDb.Guncelle(sablon);
        _selnotia.SaveChanges();

        return Ok();
    }

    [HttpDelete("{id}")]
    public ActionResult Sil(int id)
    {
        // Looks the record up first so an unknown id returns 404 and Sil is never called with
        // null.
        var sablon = _selnotia.SeriLotSablonuDb.IdIleBul(id);
        if (sablon is null)
        {
            return NotFound();
        }

        _selnotia.SeriLotSablonuDb.Sil(sablon);
        _selnotia.SaveChanges();

        return Ok();
    }

    [HttpPost("Kontrol")]
    public ActionResult KontrolEt([FromBody] SeriLotSablonuKontrolEtIstek istek)
    {
        // Fixed material code and dates, and an empty daily last-number list, are passed to
        // NumaraOlustur, and the result is returned as JSON under sonuc without being stored.
        var islemler = new SeriLotSablonIslemleri();

        var numaraOlusturDegerler = new NumaraOlusturDegerler
        {
            MalzemeKodu = "MLZ0000000103",
            Tarih = new DateTime(2025, 1, 29),
            FisTarihi = new DateTime(2025, 1, 29),
            GunlukSonNumaralar = []
        };

        return new JsonResult(new { sonuc = islemler.NumaraOlustur(istek.Sablon, numaraOlusturDegerler) });
    }
}
