/*
 * Calls KullaniciIslemYetkiFilter directly with an AuthorizationFilterContext built around
 * DepoTransferFisleriController.IdIleBul, for five kinds of caller. The constructor fills the
 * caches: user 1 has the Yonetici role 10, user 2 has role 20 holding only DepoTransferFisiEkle,
 * and user 3 has role 30 holding DepoTransferFisiGoruntule. A null Result means the filter let the
 * request through. A 403 body must also carry the filter's error code.
 */
using System.Security.Claims;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Abstractions;
using Microsoft.AspNetCore.Mvc.Controllers;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Routing;
using SOLRETOR.SELNOTIA.API.Controllers;
using SOLRETOR.SELNOTIA.API.Filters;
using SOLRETOR.SELNOTIA.API.Utils;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Tests;

/// <summary>KullaniciIslemYetkiFilter on an action marked [KullaniciIslem(DepoTransferFisiGoruntule)].</summary>
public class YetkiFiltresiTests
{
    public YetkiFiltresiTests()
    {
        SELNOTIACacheManager.Kullanicilar = [new Kullanici { Id = 1, RolId = 10 }, new Kullanici { Id = 2, RolId = 20 }, new Kullanici { Id = 3, RolId = 30 }];
        SELNOTIACacheManager.Roller = [new Rol { Id = 10, Yonetici = true }, new Rol { Id = 20 }, new Rol { Id = 30 }];
        SELNOTIACacheManager.RolYetkileri = new() { [20] = [KullaniciIslemTuru.DepoTransferFisiEkle], [30] = [KullaniciIslemTuru.DepoTransferFisiGoruntule] };
    }

    [Theory]
    [InlineData(null, 401)]   // not signed in
    [InlineData("", 401)]     // signed in, no user id claim
    [InlineData("2", 403)]    // role lacks the permission
    [InlineData("3", null)]   // role holds it
    [InlineData("1", null)]   // Yonetici role
    public async Task Yetki_kontrolu(string kullaniciId, int? beklenenDurum)
    {
        // An identity without an authentication type is not authenticated. The "" case is
        // authenticated as Bearer but has no NameIdentifier claim.
        var kimlik = kullaniciId == null ? new ClaimsIdentity()
            : new ClaimsIdentity(kullaniciId == "" ? [] : [new Claim(ClaimTypes.NameIdentifier, kullaniciId)], "Bearer");
        // The descriptor carries only the action's method, where its [KullaniciIslem] attribute
        // sits.
        var eylem = new ControllerActionDescriptor { MethodInfo = typeof(DepoTransferFisleriController).GetMethod(nameof(DepoTransferFisleriController.IdIleBul)) };
        var baglam = new AuthorizationFilterContext(
            new ActionContext(new DefaultHttpContext { User = new ClaimsPrincipal(kimlik) }, new RouteData(), eylem), []);

        await new KullaniciIslemYetkiFilter().OnAuthorizationAsync(baglam);

        // A Result that is not an ObjectResult reads as null here, which is what the allowed cases
        // expect.
        Assert.Equal(beklenenDurum, (baglam.Result as ObjectResult)?.StatusCode);
        // The code is searched for in the serialized body, so the test does not depend on the
        // body's shape.
        if (beklenenDurum == 403)
            Assert.Contains(KullaniciIslemYetkiFilter.YetkiHatasiKodu, System.Text.Json.JsonSerializer.Serialize(((ObjectResult)baglam.Result).Value));
    }
}
