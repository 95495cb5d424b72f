/*
 * Manages Excel import settings. It lists settings by filter, reads one, lists the selectable
 * fields for a setting type and builds a sample workbook. It also adds, updates and deletes
 * settings. Add and update run ExcelUtils.AyarDogrula and return its error list as the 400 body
 * when the list is not empty; otherwise they write through ExcelAktarimAyariDb and commit with
 * SaveChanges. Update also checks that every posted field with a non-zero id already belongs to
 * the setting being changed.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;
using SOLRETOR.SELNOTIA.Infrastructure;
using SOLRETOR.SELNOTIA.API.Models;

namespace SOLRETOR.SELNOTIA.API.Controllers;

public class ExcelAktarimAyarlariController : SELNOTIAControllerBase
{
    private readonly SELNOTIAUnitOfWork _selnotia;

    public ExcelAktarimAyarlariController(SELNOTIAUnitOfWork selnotia)
    {
        _selnotia = selnotia;
    }

    [HttpGet]
    public List<ExcelAktarimAyari> Bul([FromQuery] ExcelAktarimAyariFiltre filtre)
    {
        return _selnotia.ExcelAktarimAyariDb.Bul(filtre);
    }

    [HttpGet("{id}")]
    public ActionResult<ExcelAktarimAyari> IdIleBul(int id)
    {
        ExcelAktarimAyari? ayar = _selnotia.ExcelAktarimAyariDb.IdIleBul(id);

        if(ayar is null)
            return NotFound("Excel aktarım ayarı bulunamadı.");

        return Ok(ayar);
    }

    [HttpGet("Alanlar")]
    public ActionResult<List<ExcelAktarimAyarAlanSecenegi>> Alanlar([FromQuery] ExcelAktarimAyarTuru tur)
    {
        // Model binding accepts any integer for an enum, so Enum.IsDefined rejects values with no
        // named member. Example: tur=99 with no such member gives 400.
        if(!Enum.IsDefined(tur))
            return BadRequest("Geçersiz ayar türü.");

        // Each field description becomes an option: its Ad goes to Deger and its Aciklama to
        // Aciklama.
        var alanlar = ExcelUtils.AlanlariListele(tur)
            .Select(x => new ExcelAktarimAyarAlanSecenegi
            {
                Deger = x.Ad,
                Aciklama = x.Aciklama
            })
            .ToList();

        return Ok(alanlar);
    }

    [HttpGet("{id}/OrnekExcel")]
    public async Task<ActionResult> OrnekExcel(int id, CancellationToken cancellationToken)
    {
        ExcelAktarimAyari? ayar = _selnotia.ExcelAktarimAyariDb.IdIleBul(id);

        if(ayar is null)
            return NotFound("Excel aktarım ayarı bulunamadı.");

        // The workbook is built in memory from the stored setting. It is returned as an xlsx
        // download whose name is the setting's Aciklama after DosyaAdiDuzenle adjusts it.
        byte[] dosya = await ExcelUtils.OrnekExcelOlusturAsync(ayar, cancellationToken);

        return File(
            dosya,
            "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet",
            ExcelUtils.DosyaAdiDuzenle(ayar.Aciklama)
        );
    }

    [HttpPost]
    public ActionResult Ekle([FromBody] ExcelAktarimAyari ayar)
    {
        // Only new records are accepted; a non-zero Id gives 400. The Id returned below is read
        // from ayar after SaveChanges.
        if(ayar.Id != 0)
            return BadRequest("Id 0 olmalıdır.");

        var hatalar = ExcelUtils.AyarDogrula(ayar);
        if(hatalar.Count > 0)
            return BadRequest(hatalar);

        _selnotia.ExcelAktarimAyariDb.Ekle(ayar);
        _selnotia.SaveChanges();

        return Ok(new { Id = ayar.Id });
    }

    [HttpPatch("{id}")]
    public ActionResult Guncelle(int id, [FromBody] ExcelAktarimAyari ayar)
    {
        ExcelAktarimAyari? mevcutAyar = _selnotia.ExcelAktarimAyariDb.IdIleBul(id);

        if(mevcutAyar is null)
            return NotFound("Excel aktarım ayarı bulunamadı.");

        // The stored setting's field ids are collected so that the body can only refer to its own
        // fields. Id 0 marks a new field, and any other id must already belong to this setting.
        // Example: with stored fields {4, 5}, body fields 5 and 0 pass, but a field with id 7
        // gives 400.
        var mevcutAlanIdleri = mevcutAyar.Alanlar
            .Select(x => x.Id)
            .ToHashSet();

        if(ayar.Alanlar.Any(x => x.Id != 0 && !mevcutAlanIdleri.Contains(x.Id)))
            return BadRequest("Güncellenecek alanlardan bazıları bu ayara ait değil.");

        // The route id is put on the setting and on every field before validation. Fields posted
        // without a parent id, or with another one, are thereby tied to this setting.
        ayar.Id = id;
        ayar.Alanlar.ForEach(x => x.ExcelAktarimAyariId = id);

        var hatalar = ExcelUtils.AyarDogrula(ayar);
        if(hatalar.Count > 0)
            return BadRequest(hatalar);

        // Both the incoming setting and the loaded one are passed, so Guncelle gets the stored
        // state alongside the new values.
        _selnotia.ExcelAktarimAyariDb.Guncelle(ayar, mevcutAyar);
        _selnotia.SaveChanges();

        return Ok();
    }

    [HttpDelete("{id}")]
    public ActionResult Sil(int id)
    {
        ExcelAktarimAyari? ayar = _selnotia.ExcelAktarimAyariDb.IdIleBul(id);

        if(ayar is null)
            return NotFound("Excel aktarım ayarı bulunamadı.");

        _selnotia.ExcelAktarimAyariDb.Sil(ayar);
        _selnotia.SaveChanges();

        return Ok();
    }
}
