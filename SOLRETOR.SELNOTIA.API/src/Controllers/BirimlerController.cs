/*
 * Returns every unit-set line of the request's firm, reached through the ERP context of the
 * request's database and then that context's firm context.
 */
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.Infrastructure;
using Microsoft.AspNetCore.Mvc;

namespace SOLRETOR.SELNOTIA.API.Controllers;

public class BirimlerController : SELNOTIAControllerBase
{
    private readonly SELNOTIAUnitOfWork _selnotia;

    public BirimlerController(SELNOTIAUnitOfWork selnotia)
    {
        _selnotia = selnotia;
    }

    /// <summary>
    /// Birimleri bulur.
    /// </summary>
    /// <returns>Firmada kullanılan tüm birimler.</returns>
    [HttpGet]
    public List<LG_FFF_UNITSETL> Bul()
    {
        return _selnotia.GetERPContext(ERPVeritabani).GetFirmContext(FirmaNo).UNITSETL.Listele();
    }
}
