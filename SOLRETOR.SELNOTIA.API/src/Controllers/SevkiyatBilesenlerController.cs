/*
 * Runs shipment component control operations on state the client sends back with each request in
 * Data. Each endpoint obtains the VELNONIX client for the current database, firm and period, and
 * throws if there is none. It then builds a new SevkiyatBilesenKontrolManager from Data, applies
 * one operation and returns the manager's updated state from Get. The controller keeps no control
 * state between requests. The two barcode endpoints take the barcode template id from the calling
 * user's parameters.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.API.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.Infrastructure;
using SOLRETOR.SELNOTIA.Infrastructure.Managers;
using Microsoft.AspNetCore.Authorization;
using SOLRETOR.SELNOTIA.ApplicationCore.DTO;

namespace SOLRETOR.SELNOTIA.API.Controllers;

public class SevkiyatBilesenlerController : SELNOTIAControllerBase
{
    private readonly SELNOTIAUnitOfWork _selnotia;

    public SevkiyatBilesenlerController(SELNOTIAUnitOfWork selnotia)
    {
        _selnotia = selnotia;
    }

    [HttpPost("Goruntule/Ekle/Mamul")]
    public async Task<SevkiyatBilesenKontrolDto> GoruntuleEkleMamul(
        [FromBody] SevkiyatBilesenKontrolReceteMamulEkleIstek istek)
    {
        // A null client means no VELNONIX settings exist for this database, firm and period, and
        // the manager cannot be built without one.
        var velnonix = _selnotia.GetVELNONIXApiClientOrDefault(ERPVeritabani, FirmaNo, DonemNo);

        if (velnonix is null)
        {
            throw new InvalidOperationException("VELNONIX ayarları yapılmalıdır");
        }

        var manager = new SevkiyatBilesenKontrolManager(_selnotia, ERPVeritabani, FirmaNo, DonemNo, velnonix, istek.Data);
        // Miktar is cast to double because that is what the manager's add methods take.
        await manager.ReceteMamulMiktarEkleAsync(istek.ReceteId, istek.MalzemeId, (double)istek.Miktar);
        // Get is called after the awaited add, so the returned state includes the added quantity.
        return manager.Get();
    }

    [HttpPost("Goruntule/Ekle/Sarf")]
    public async Task<SevkiyatBilesenKontrolDto> GoruntuleEkleSarf(
        [FromBody] SevkiyatBilesenKontrolReceteSarfEkleIstek istek)
    {
        var velnonix = _selnotia.GetVELNONIXApiClientOrDefault(ERPVeritabani, FirmaNo, DonemNo);

        if (velnonix is null)
        {
            throw new InvalidOperationException("VELNONIX ayarları yapılmalıdır");
        }

        var manager = new SevkiyatBilesenKontrolManager(_selnotia, ERPVeritabani, FirmaNo, DonemNo, velnonix, istek.Data);
        await manager.ReceteSarfMiktarEkleAsync(istek.ReceteId, istek.MalzemeId, (double)istek.Miktar);
        return manager.Get();
    }

    [HttpPost("Goruntule/Ekle/Barkod")]
    public async Task<SevkiyatBilesenKontrolMalzemeEkleCevap> BarkodIleMalzemeEkle(
        [FromBody] SevkiyatBilesenKontrolBarkodIleMalzemeEkleIstek istek)
    {
        var velnonix = _selnotia.GetVELNONIXApiClientOrDefault(ERPVeritabani, FirmaNo, DonemNo);

        if (velnonix is null)
        {
            throw new InvalidOperationException("VELNONIX ayarları yapılmalıdır");
        }

        var manager = new SevkiyatBilesenKontrolManager(_selnotia, ERPVeritabani, FirmaNo, DonemNo, velnonix, istek.Data);

        var cevap = new SevkiyatBilesenKontrolMalzemeEkleCevap();

        // User parameters are looked up by KullaniciId only to supply the barcode template id used
        // to read the barcode.
        var kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(KullaniciId);

        // Sonuc holds the add result, and Data is filled afterwards so it reflects the add.
        cevap.Sonuc = await manager.BarkodIleMalzemeEkleAsync(
            istek.Barkod, (double)istek.Miktar, kullaniciParametreleri.SevkiyatBilesenKontrolBarkodSablonuId);

        cevap.Data = manager.Get();

        return cevap;
    }

    [HttpPost("Goruntule/Cikar/Barkod")]
    public SevkiyatBilesenKontrolMalzemeCikarCevap BarkodIleMalzemeCikar(
        [FromBody] SevkiyatBilesenKontrolBarkodIleMalzemeEkleIstek istek)
    {
        var velnonix = _selnotia.GetVELNONIXApiClientOrDefault(ERPVeritabani, FirmaNo, DonemNo);

        if (velnonix is null)
        {
            throw new InvalidOperationException("VELNONIX ayarları yapılmalıdır");
        }

        var manager = new SevkiyatBilesenKontrolManager(_selnotia, ERPVeritabani, FirmaNo, DonemNo, velnonix, istek.Data);

        var cevap = new SevkiyatBilesenKontrolMalzemeCikarCevap();

        var kullaniciParametreleri = _selnotia.KullaniciParametreleriniAl(KullaniciId);

        // Sonuc holds the removal result, and Data is taken after the removal so the client
        // receives the reduced state.
        cevap.Sonuc = manager.BarkodIleMalzemeCikar(
            istek.Barkod, (double)istek.Miktar, kullaniciParametreleri.SevkiyatBilesenKontrolBarkodSablonuId);

        cevap.Data = manager.Get();

        return cevap;
    }
}
