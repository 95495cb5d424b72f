/*
 * Serves create, read, update and delete endpoints for route plans, each bound to the ERP database
 * and firm number supplied by the base controller. Reads return repository results directly.
 * Create stamps the caller's database and firm onto the body and sets record info with id 0.
 * Update copies selected fields onto the stored plan, and delete removes the plan after a scoped
 * lookup. Each write saves once through SaveChanges, with no explicit transaction.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.API.Controllers;

public class RutPlanlariController : SELNOTIAControllerBase
{
    private readonly SELNOTIAUnitOfWork _selnotia;

    public RutPlanlariController(SELNOTIAUnitOfWork selnotia)
    {
        _selnotia = selnotia;
    }


    [HttpGet]
    public List<RutPlani> Bul([FromQuery] RutPlaniFiltre filtre)
    {
        return _selnotia.RutPlaniDb.Bul(ERPVeritabani, FirmaNo, filtre);
    }


    /// <summary>
    /// The plan id is not checked for existence here; whatever list the repository returns for it
    /// within the firm is sent back.
    /// </summary>
    [HttpGet("{id}/Lokasyonlar")]
    public List<RutPlaniLokasyon> RutPlaniLokasyonlar(int id)
    {
        List<RutPlaniLokasyon> rutPlaniLokasyonlarList = _selnotia.RutPlaniLokasyonDb.RutPlaniIdIleBul(ERPVeritabani, FirmaNo, id);

        return rutPlaniLokasyonlarList;
    }


    [HttpPost]
    public ActionResult Ekle([FromBody] RutPlani rutPlani)
    {
        // The salesperson code and description are required only when a positive salesperson id is
        // given.
        if (rutPlani.SatisElemaniId > 0 && string.IsNullOrWhiteSpace(rutPlani.SatisElemaniKod))
        {
            return BadRequest("Satış elemanı kodu zorunludur.");
        }

        if (rutPlani.SatisElemaniId > 0 && string.IsNullOrWhiteSpace(rutPlani.SatisElemaniAciklama))
        {
            return BadRequest("Satış elemanı açıklaması zorunludur.");
        }

        // Values sent in the body for these two fields are replaced with the caller's context, so
        // the new plan is stored under the caller's database and firm.
        rutPlani.ERPVeritabani = ERPVeritabani;
        rutPlani.FirmaNo = FirmaNo;

        // An id of 0 marks this as a new record for the record-info update.
        KayitBilgisiGuncelle(0, rutPlani);
        _selnotia.RutPlaniDb.Ekle(rutPlani);
        _selnotia.SaveChanges();

        return Ok();
    }

    [HttpPatch("{id}")]
    public ActionResult Guncelle(int id, [FromBody] RutPlani rutPlani)
    {
        // The plan is looked up before the body is validated, so an unknown id returns 404 even
        // when the body is invalid.
        RutPlani? guncelenecekRutPlani = _selnotia.RutPlaniDb.IdIleBul(ERPVeritabani, FirmaNo, id);

        if (guncelenecekRutPlani == null)
        {
            return NotFound("Rut planı bulunamadı.");
        }

        if (rutPlani.SatisElemaniId > 0 && string.IsNullOrWhiteSpace(rutPlani.SatisElemaniKod))
        {
            return BadRequest("Satış elemanı kodu zorunludur.");
        }

        if (rutPlani.SatisElemaniId > 0 && string.IsNullOrWhiteSpace(rutPlani.SatisElemaniAciklama))
        {
            return BadRequest("Satış elemanı açıklaması zorunludur.");
        }

        // Only these fields are copied; the stored plan's ERP database, firm number and locations
        // keep their values.
        guncelenecekRutPlani.PlanKodu = rutPlani.PlanKodu;
        guncelenecekRutPlani.PlanAciklamasi = rutPlani.PlanAciklamasi;
        guncelenecekRutPlani.GenelAciklama = rutPlani.GenelAciklama;
        guncelenecekRutPlani.UlkeId = rutPlani.UlkeId;
        guncelenecekRutPlani.IlId = rutPlani.IlId;
        guncelenecekRutPlani.IlceId = rutPlani.IlceId;
        guncelenecekRutPlani.HaftaninGunu = rutPlani.HaftaninGunu;
        guncelenecekRutPlani.SatisElemaniId = rutPlani.SatisElemaniId;
        guncelenecekRutPlani.SatisElemaniKod = rutPlani.SatisElemaniKod;
        guncelenecekRutPlani.SatisElemaniAciklama = rutPlani.SatisElemaniAciklama;

        KayitBilgisiGuncelle(id, guncelenecekRutPlani);
        _selnotia.RutPlaniDb.Guncelle(guncelenecekRutPlani);
        _selnotia.SaveChanges();

        return Ok();
    }

    [HttpDelete("{id}")]
    public ActionResult Sil(int id)
    {
        // The firm-scoped lookup means plans from another firm return 404 rather than being
        // deleted.
        RutPlani? rutPlani = _selnotia.RutPlaniDb.IdIleBul(ERPVeritabani, FirmaNo, id);

        if (rutPlani == null)
        {
            return NotFound("Rut planı bulunamadı.");
        }

        _selnotia.RutPlaniDb.Sil(rutPlani);
        _selnotia.SaveChanges();

        return Ok();
    }
}
