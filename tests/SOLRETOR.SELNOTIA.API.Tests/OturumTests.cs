/*
 * Runs the real host and posts to api/Exports/Excel with different bearer tokens, showing that
 * only the newest token issued to a user is accepted. The constructor writes a settings file
 * holding only a 48-character token key and fills the user and role caches. Dispose removes the
 * file again.
 */
using System.Net;
using System.Net.Http.Headers;
using System.Text;
using SOLRETOR.SELNOTIA.API.Auth;
using SOLRETOR.SELNOTIA.API.Utils;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.API.Tests;

/// <summary>JWT bearer plus the SingleLogin policy, through the real host (setup mode, with a token key).</summary>
public class OturumTests : IDisposable
{
    public OturumTests()
    {
        File.WriteAllText(SelnotiaUygulamasi.ConfigYolu, "{\"TokenSecretKey\":\"" + new string('s', 48) + "\"}");
        SELNOTIACacheManager.Kullanicilar = [new Kullanici { Id = 7, RolId = 1 }, new Kullanici { Id = 8, RolId = 1 }];
        SELNOTIACacheManager.Roller = [new Rol { Id = 1, Ad = "Depo" }];
    }

    public void Dispose() => File.Delete(SelnotiaUygulamasi.ConfigYolu);

    [Fact]
    public async Task Kullanicinin_yalniz_son_aldigi_token_gecerlidir()
    {
        using var uygulama = new SelnotiaUygulamasi();
        var istemci = uygulama.CreateClient();

        // Two tokens for user 7: issuing the second makes the first stale. The third token, for
        // user 8, shows that a newer token for another user does not revoke user 7's latest token.
        string eski = JwtAuthHelper.CreateToken(SELNOTIACacheManager.Kullanicilar[0], 1, 1, false, "1");
        string son = JwtAuthHelper.CreateToken(SELNOTIACacheManager.Kullanicilar[0], 1, 1, false, "1");
        string baskasi = JwtAuthHelper.CreateToken(SELNOTIACacheManager.Kullanicilar[1], 1, 1, true, "1");

        // Without a token the request fails authentication with 401. The stale token authenticates
        // but the policy refuses it with 403.
        Assert.Equal(HttpStatusCode.Unauthorized, await Gonder(istemci, null));
        Assert.Equal(HttpStatusCode.Forbidden, await Gonder(istemci, eski));
        // Past authorization, the export's own validation answers the empty request.
        Assert.Equal(HttpStatusCode.BadRequest, await Gonder(istemci, son));
        Assert.Equal(HttpStatusCode.BadRequest, await Gonder(istemci, baskasi));
    }

    /// <summary>
    /// Posts an empty JSON object, so a request that passes authorization stops at the export's own
    /// validation.
    /// </summary>
    private static async Task<HttpStatusCode> Gonder(HttpClient istemci, string token)
    {
        var istek = new HttpRequestMessage(HttpMethod.Post, "api/Exports/Excel") { Content = new StringContent("{}", Encoding.UTF8, "application/json") };
        if (token != null)
            istek.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
        return (await istemci.SendAsync(istek)).StatusCode;
    }
}
