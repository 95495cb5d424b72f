/*
 * Exercises the setup endpoints of a host started with no settings file, which is deleted before
 * and after each test. The first test posts a full configuration, finds the password stored
 * encrypted on disk, and sees that the running process still reports setup as incomplete and
 * answers 404 on the settings endpoints. The other tests show that listing databases fails with
 * 500 when no SQL Server accepts the credentials, and that an unmatched path falls back to the
 * Static index page.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;

namespace SOLRETOR.SELNOTIA.API.Tests;

/// <summary>Started without selnotia-configs.json, the API runs in setup mode.</summary>
public class SetupTests : IDisposable
{
    public SetupTests() => File.Delete(SelnotiaUygulamasi.ConfigYolu);

    public void Dispose() => File.Delete(SelnotiaUygulamasi.ConfigYolu);

    [Fact]
    public async Task Kurulum_ayarlari_dosyaya_sifreli_yazilir_ve_calisan_surec_eski_ayarla_kalir()
    {
        using var uygulama = new SelnotiaUygulamasi();
        var istemci = uygulama.CreateClient();

        Assert.Equal("false", await istemci.GetStringAsync("api/Setup/Completed"));
        var varsayilan = await istemci.GetFromJsonAsync<Configs>("api/Setup/Configs");
        // In setup mode the default DataSource is ".", the local server.
        Assert.Equal(".", varsayilan.DataSource);

        var yeni = new Configs { DataSource = "127.0.0.1", Password = "Gizli.123", ERPVeritabaniAdi = "LOGODB", TokenSecretKey = new string('k', 40) };
        Assert.Equal(HttpStatusCode.OK, (await istemci.PostAsJsonAsync("api/Setup/Configs", yeni)).StatusCode);

        var dosyada = JsonSerializer.Deserialize<Configs>(File.ReadAllText(SelnotiaUygulamasi.ConfigYolu));
        // The file holds a transformed password, and GetPassword recovers the plain text from it.
        Assert.NotEqual("Gizli.123", dosyada.Password);
        Assert.Equal("Gizli.123", dosyada.GetPassword());
        Assert.Equal("LOGODB", dosyada.ERPVeritabaniAdi);

        // The file is complete now, the running process still has the configuration it started with.
        Assert.Equal("true", await istemci.GetStringAsync("api/Setup/Completed?fromFile=true"));
        // Without fromFile, the answer follows the configuration loaded at start.
        Assert.Equal("false", await istemci.GetStringAsync("api/Setup/Completed"));
        // Once the file is complete, reading and writing settings are refused with 404, even
        // though the process itself is still unconfigured.
        Assert.Equal(HttpStatusCode.NotFound, (await istemci.GetAsync("api/Setup/Configs")).StatusCode);
        Assert.Equal(HttpStatusCode.NotFound, (await istemci.PostAsJsonAsync("api/Setup/Configs", yeni)).StatusCode);
    }

    [Fact]
    public async Task Veritabani_listesi_SQL_Servera_gider_ve_hatasini_500_ile_bildirir()
    {
        using var uygulama = new SelnotiaUygulamasi();
        var cevap = await uygulama.CreateClient().GetAsync("api/Setup/Databases?dataSource=127.0.0.1&userId=sa&password=x");

        Assert.Equal(HttpStatusCode.InternalServerError, cevap.StatusCode);
    }

    [Fact]
    public async Task Eslesmeyen_yol_Static_index_html_sayfasina_duser()
    {
        using var uygulama = new SelnotiaUygulamasi();
        // A client-side route that matches no API action.
        var cevap = await uygulama.CreateClient().GetAsync("depo/fisler/12");

        Assert.Equal("text/html", cevap.Content.Headers.ContentType?.MediaType);
        Assert.Contains("SELNOTIA", await cevap.Content.ReadAsStringAsync());
    }
}
