/*
 * Serves warehouse endpoints for the request's ERP database and firm. It lists the firm's
 * warehouses, narrowed to the ones the current user's parameters allow. It also reads and saves
 * warehouse priorities through the unit of work's service context.
 */
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.Infrastructure;
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Controllers;

public class AmbarlarController : SELNOTIAControllerBase
{
    private readonly SELNOTIAUnitOfWork _selnotia;

    public AmbarlarController(SELNOTIAUnitOfWork selnotia)
    {
        _selnotia = selnotia;
    }
    
    /// <summary>
    /// Ambarları bulur.
    /// </summary>
    /// <returns>Ambarların bulunacağı alandaki tüm Ambarlar.</returns>
    [HttpGet]
    public List<L_CAPIWHOUSE> Bul()
    {
        var context = _selnotia.GetERPContext(ERPVeritabani);

        var ambarlar = context.CAPIWHOUSE.FirmaNoIleBul(FirmaNo);

        var parametreler = _selnotia.KullaniciParametreleriniAl(KullaniciId);

        // An empty Ambarlar list means no restriction, so the whole firm list is returned;
        // otherwise only warehouses whose NR is in the list remain. Example: the list {1, 3} over
        // warehouses 1, 2 and 3 keeps 1 and 3.
        if(parametreler.Ambarlar.Any())
            return ambarlar.Where(x => parametreler.Ambarlar.Contains(x.NR)).ToList();

        return ambarlar;
    }

    /// <summary>
    /// Ambar önceliklerini listeler
    /// </summary>
    /// <returns>Ambar önceliklerinin bulunacağı alandaki tüm Ambarlar.</returns>
    [HttpGet("Oncelikler")]
    public List<AmbarOnceligi> OncelikleriListele()
    {
        return _selnotia.ServiceContext
            .AmbarOnceligiService
            .Listele(ERPVeritabani, FirmaNo);
    }

    /// <summary>
    /// Ambar önceliklerini kaydeder
    /// </summary>
    [HttpPut("Oncelikler")]
    public ActionResult OncelikleriKaydet([FromBody] List<AmbarOnceligi> ambarlar)
    {
        // The whole posted list goes to the service in one call. Unlike the template and section
        // writes, no SaveChanges follows it here, and the endpoint answers 200 with no body.
        _selnotia.ServiceContext.AmbarOnceligiService.KaydetAtm(ERPVeritabani, FirmaNo, ambarlar);
        return Ok();
    }
}
