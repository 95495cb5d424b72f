/*
 * Serves customer account (cari) data from the ERP firm context: a filtered, paged card list, one
 * card's shipping addresses and the special codes for cards. Each endpoint resolves the ERP
 * context for the request's database, then the firm context for its firm number.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.API.Controllers;

public class CarilerController : SELNOTIAControllerBase
{
    private readonly SELNOTIAUnitOfWork _selnotia;

    public CarilerController(SELNOTIAUnitOfWork selnotia)
    {
        _selnotia = selnotia;
    }

    /// <summary>
    /// Carileri bulur.
    /// </summary>
    /// <returns>Cari listesi.</returns>
    [HttpGet]
    public SayfaListe<LG_FFF_CLCARD> Bul([FromQuery] CariSayfaFiltre filtre)
    {
        return _selnotia.GetERPContext(ERPVeritabani).GetFirmContext(FirmaNo).CLCARD.Bul(filtre);
    }

    /// <summary>
    /// The route id is passed to the lookup as the card id. An unknown id is not rejected here, and
    /// the lookup's result is returned as is.
    /// </summary>
    [HttpGet("{id}/SevkiyatAdresleri")]
    public List<LG_FFF_SHIPINFO> CariSevkiyatAdresleri(int id)
    {
        var context = _selnotia.GetERPContext(ERPVeritabani);

        var adresler = context
            .GetFirmContext(FirmaNo)
            .SHIPINFO
            .CariKartIdIleBul(id);

        return adresler;
    }

    /// <summary>
    /// Cari özel kodlarını döndürür
    /// </summary>
    [HttpGet("OzelKodlar")]
    public ActionResult<List<LG_FFF_SPECODES>> OzelKodlar([FromQuery] int? no)
    {
        var context = _selnotia.GetERPContext(ERPVeritabani);

        // When no is given, only codes of that number are listed and it must be between 1 and 5;
        // without it, the parameterless overload is used. Example: no=6 gives 400, and no=3 passes
        // 3.
        if(no is not null)
        {
            if(no < 1 || no > 5)
                return BadRequest("Numara parametresi 1 ile 5 arasında olmalıdır.");

            return Ok(context.GetFirmContext(FirmaNo).SPECODES.CariOzelKodlariniListele(no.Value));
        }

        return Ok(context.GetFirmContext(FirmaNo).SPECODES.CariOzelKodlariniListele());
    }
}
