/*
 * Returns a paged list of shipping address records from the firm context chosen by the base
 * controller's ERPVeritabani and FirmaNo, using the query-string filter. No period number is
 * involved.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.API.Controllers;

public class SevkiyatAdresleriController : SELNOTIAControllerBase
{
    private readonly SELNOTIAUnitOfWork _selnotia;

    public SevkiyatAdresleriController(SELNOTIAUnitOfWork selnotia)
    {
        _selnotia = selnotia;
    }

    [HttpGet]
    public SayfaListe<LG_FFF_SHIPINFO> Bul([FromQuery] SevkiyatAdresiSayfaFiltre filtre)
    {
        return _selnotia.GetERPContext(ERPVeritabani).GetFirmContext(FirmaNo).SHIPINFO.Bul(filtre);
    }
}
