/*
 * Returns exchange rates from the ERP daily exchange table. It gives either every rate for a date,
 * or today's single rate for one currency, read from the rate column the system parameters select.
 */
using SOLRETOR.Logo.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.Infrastructure;
using SOLRETOR.SELNOTIA.API.Models;
using Microsoft.AspNetCore.Mvc;

namespace SOLRETOR.SELNOTIA.API.Controllers;

public class DovizKurlariController : SELNOTIAControllerBase
{
    private readonly SELNOTIAUnitOfWork _selnotia;

    public DovizKurlariController(SELNOTIAUnitOfWork selnotia)
    {
        _selnotia = selnotia;
    }

    [HttpGet]
    public List<L_DAILYEXCHANGES> Get([FromQuery] DateTime tarih)
    {
        return _selnotia.GetERPContext(ERPVeritabani).DAILYEXCHANGES.Bul(FirmaNo, tarih);
    }

    [HttpGet("{dovizTuru}/Bugun")]
    public double GunlukDovizKuru(CURTYPE dovizTuru)
    {
        SistemParametreleri parametreler = _selnotia.SistemParametreleriniAl(ERPVeritabani, FirmaNo, DonemNo);

        // DateTime.Now is the server's local time, so "today" follows the server clock.
        L_DAILYEXCHANGES? kur = _selnotia.GetERPContext(ERPVeritabani).DAILYEXCHANGES.Bul(FirmaNo, DateTime.Now, dovizTuru);

        // A missing rate for today returns 0 instead of an error, so callers must read 0 as no
        // rate.
        if(kur is null)
            return 0;

        // The system parameter picks one of four rate columns; for example, Tur2 returns RATES2.
        // Any other value throws, which surfaces as a server error.
        return parametreler.DovizKurAlani switch
        {
            DovizKurAlani.Tur1 => kur.RATES1,
            DovizKurAlani.Tur2 => kur.RATES2,
            DovizKurAlani.Tur3 => kur.RATES3,
            DovizKurAlani.Tur4 => kur.RATES4,
            _ => throw new InvalidOperationException("Döviz türü alanı parametresini kontrol ediniz")
        };
    }
}
