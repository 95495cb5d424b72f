/*
 * Manages sections (Bolum) scoped to the request's ERP database and firm: list, add, update and
 * delete through BolumDb, with SaveChanges committing each write. Update and delete first load the
 * record by id and treat one from another database or firm as not found, so an id alone cannot
 * reach another firm's section. Delete then runs three guards in order: no parent link, no child
 * sections and no use in stock places. The first guard that fails decides the 400 message.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;
using SOLRETOR.SELNOTIA.API.Models;
using Microsoft.AspNetCore.Mvc;

namespace SOLRETOR.SELNOTIA.API.Controllers;

public class BolumlerController : SELNOTIAControllerBase
{
    private readonly SELNOTIAUnitOfWork _selnotia;
    public BolumlerController(SELNOTIAUnitOfWork selnotia)
    {
        _selnotia = selnotia;
    }

    /// <summary>
    /// Bölümleri listeler
    /// </summary>
    /// <returns>Bölüm listesi</returns>
    [HttpGet]
    public List<Bolum> Bul()
    {
        return _selnotia.BolumDb
            .Listele(ERPVeritabani, FirmaNo);
    }

    /// <summary>
    /// Bölümü ekler
    /// </summary>
    [HttpPost]
    public ActionResult Ekle([FromBody] BolumEkleDuzenleIstek istek)
    {
        // Only the name is checked; a null, empty or whitespace name gives 400 before any entity
        // is built.
        if(string.IsNullOrWhiteSpace(istek.Ad))
        {
            return BadRequest("Bölüm adı zorunludur.");
        }

        // Database and firm are taken from the request context, never from the body. A missing
        // warehouse name is stored as an empty string rather than null.
        Bolum nesne = new Bolum
        {
            Ad = istek.Ad,
            AmbarNo = istek.AmbarNo,
            AmbarAdi = istek.AmbarAdi ?? string.Empty,
            UstBolumId = istek.UstBolumId,
            Enlem = istek.Enlem,
            Boylam = istek.Boylam,
            ERPVeritabani = ERPVeritabani,
            FirmaNo = FirmaNo
        };

        _selnotia.BolumDb.Ekle(nesne);

        _selnotia.SaveChanges();

        return Ok();
    }

    /// <summary>
    /// Bölümü günceller
    /// </summary>
    [HttpPatch("{id}")]
    public ActionResult Guncelle(int id, [FromBody] BolumEkleDuzenleIstek istek)
    {
        Bolum? nesne = _selnotia.BolumDb.IdIleBul(id);

        // The ownership test matches Sil: a section from another database or firm answers the same
        // as a missing one, with 400 rather than 404.
        if(nesne is null || nesne.ERPVeritabani != ERPVeritabani || nesne.FirmaNo != FirmaNo)
        {
            return BadRequest("Bölüm bulunamadı");
        }

        // Every field is overwritten from the body. An omitted nullable field such as UstBolumId
        // therefore clears the stored value instead of keeping it.
        nesne.Ad = istek.Ad;
        nesne.AmbarNo = istek.AmbarNo;
        nesne.AmbarAdi = istek.AmbarAdi ?? string.Empty;
        nesne.UstBolumId = istek.UstBolumId;
        nesne.Enlem = istek.Enlem;
        nesne.Boylam = istek.Boylam;
        nesne.ERPVeritabani = ERPVeritabani;
        nesne.FirmaNo = FirmaNo;

        _selnotia.BolumDb.Guncelle(nesne);

        _selnotia.SaveChanges();

        return Ok();
    }

    /// <summary>
    /// Bölümü siler
    /// </summary>
    [HttpDelete("{id}")]
    public ActionResult Sil(int id)
    {
        Bolum? nesne = _selnotia.BolumDb.IdIleBul(id);

        if(nesne is null || nesne.ERPVeritabani != ERPVeritabani || nesne.FirmaNo != FirmaNo)
        {
            return BadRequest("Bölüm bulunamadı");
        }

        if(nesne.UstBolumId != null)
        {
            // hiyerarşik bir yapı olduğu için en üstteki bölüm bağlantısı koparılmadan silinemez
            return BadRequest("Bu bölüm bir üst bölüme bağlıdır. Önce üst bölüm bağlantısı kaldırılmalı veya üst bölüm silinmelidir.");
        }

        // Reached only for a section without a parent. A section that still has children is
        // refused, so no child is left pointing at a deleted parent.
        if(_selnotia.BolumDb.AltBolumVarMi(id))
        {
            return BadRequest("Bu bölümün alt bölümleri bulunmaktadır. Önce alt bölümleri siliniz veya başka bir üst bölüme taşıyınız.");
        }

        // A section still referenced by a stock place is refused and left untouched.
        if (_selnotia.BolumDb.StokYerindeBulunuyorMu(id))
        {
            return BadRequest("Bölüm stok yerlerinde tanımlıdır. Önce stok yeri ile bağlantısını kaldırınız.");
        }

        _selnotia.BolumDb.Sil(nesne);

        _selnotia.SaveChanges();

        return Ok();
    }
}
