/*
 * Runs the whole API in-process for HTTP tests. ApiFixture starts a licence server on a loopback
 * port, seeds user, version and field-permission rows into the Sunucu interceptor, and starts the
 * host once with the migrator and the database context replaced. The ApiTests cases then call
 * login, authorization, licence and Swagger endpoints. They check the responses, the SQL text that
 * Sunucu records and the licence server's log. The fixture is shared by the whole class, so both
 * logs keep growing from test to test, and every check on them uses Contains so that test order
 * does not matter.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Net;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.AspNetCore.TestHost;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.IdentityModel.Tokens;
using SOLRETOR.Stubs.LisansSunucu;
using SOLRETOR.VELNONIX.API.Models;
using SOLRETOR.VELNONIX.API.Utils;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.ApplicationCore.Security;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations;

namespace SOLRETOR.VELNONIX.API.Tests;

/// <summary>
/// Program as it starts (StartupManager included) on a TestServer, with the licence-server stand-in on
/// a free port and test doubles only where SQL Server would answer.
/// </summary>
public class ApiFixture : IAsyncLifetime
{
    /// <summary>
    /// Sunucu is added as an interceptor to every VELNONIXDbContext the app resolves. Its Satirlar
    /// rows must be filled before the host starts, and tests read its Komutlar afterwards.
    /// </summary>
    public EfSunucuYerine Sunucu { get; } = new();
    /// <summary>
    /// The licence server's callback fills this list on its own threads under a lock on the list
    /// itself, so anything that reads it has to take the same lock.
    /// </summary>
    public List<string> LisansSunucuKaydi { get; } = new();
    public WebApplicationFactory<Program> Fabrika { get; private set; }
    private LisansSunucuStandIn _lisansSunucu;

    public Task InitializeAsync()
    {
        // Binding port 0 makes the operating system pick a free port. The listener is stopped
        // right away so that LisansSunucuStandIn can bind the same port.
        var tcp = new TcpListener(IPAddress.Loopback, 0);
        tcp.Start();
        int port = ((IPEndPoint)tcp.LocalEndpoint).Port;
        tcp.Stop();
        _lisansSunucu = new LisansSunucuStandIn(new[] { port }, x => { lock (LisansSunucuKaydi) LisansSunucuKaydi.Add(x); });
        _lisansSunucu.Start();

        // Program reads these before the host is built, so they go in as environment settings.
        Environment.SetEnvironmentVariable("LisansServisiAdresi", $"ws://127.0.0.1:{port}");
        // Index 1 addresses the second Serilog sink's path argument, so the test run writes its
        // log file under the temp folder.
        Environment.SetEnvironmentVariable("Serilog__WriteTo__1__Args__path", Path.Combine(Path.GetTempPath(), "velnonix-api-tests", "log.txt"));

        // Password and permission are encrypted with user id 5, the same id stored in the row. The
        // login response is expected to carry the permissions that the assertion on Yetkiler
        // lists.
        var crypto = new CryptoManager();
        Sunucu.Satirlar["KULLANICI"] = new()
        {
            ["ID"] = 5, ["KULLANICI"] = "ali", ["SIFRE"] = crypto.KullaniciBilgisiSifrele("1234", 5),
            ["YETKI"] = crypto.KullaniciBilgisiSifrele("101", 5), ["FIRMANO"] = (short)1, ["DONEMNO"] = (short)2, ["CalismaAlani"] = 0,
        };
        // With DATAVERS 225, MigrationManager runs only V226 and V227 at startup, and these go
        // into the recording migrator registered below, not into a database.
        Sunucu.Satirlar["VERS"] = new() { ["VERS"] = "3.19.52.001", ["DATAVERS"] = "225" };
        // Grants column 21 of type Mamul to user 5. After login this shows up as MamulKodu true
        // and Miktar false.
        Sunucu.Satirlar["KULLANICIMAMUL"] = new()
        {
            ["KULLANICIID"] = 5, ["COLYETID"] = 21, ["ID"] = 21, ["COLADI"] = "Mamul Kodu", ["TURU"] = (short)AlanYetkiTuru.Mamul,
        };

        // ConfigureTestServices runs after Program's own registrations, so these two registrations
        // replace the app's migrator and context.
        Fabrika = new WebApplicationFactory<Program>().WithWebHostBuilder(b => b.ConfigureTestServices(s =>
        {
            s.AddTransient<IMigrator>(_ => new KayitTutanMigrator("225"));
            // The registration is transient, so each resolve builds a new context. Every one of
            // them carries the same Sunucu, so all SQL from startup and from every request lands
            // in one Komutlar list.
            s.AddTransient(_ => new VELNONIXDbContext(new DbContextOptionsBuilder<VELNONIXDbContext>()
                .UseSqlServer("Data Source=127.0.0.1;Initial Catalog=VELNONIX;User ID=sa;Password=")
                .AddInterceptors(Sunucu).Options));
        }));
        // Only the client is disposed; the factory keeps the started host alive for all tests
        // until DisposeAsync.
        Fabrika.CreateClient().Dispose(); // runs Program: StartupManager, then the host starts
        return Task.CompletedTask;
    }

    public async Task DisposeAsync()
    {
        // The app host is shut down first, then the licence server it talks to.
        await Fabrika.DisposeAsync();
        await _lisansSunucu.DisposeAsync();
    }
}

/// <summary>
/// xUnit makes one ApiFixture for this class, and all its tests share it.
/// </summary>
public class ApiTests(ApiFixture api) : IClassFixture<ApiFixture>
{
    /// <summary>
    /// Web defaults match property names case-insensitively, so the API's camelCase JSON binds to
    /// the PascalCase result types.
    /// </summary>
    private static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web);

    [Fact]
    public async Task GirisYap_KullaniciSorgusundanJwtUretirVeAuthorizeOnuKabulEder()
    {
        var client = api.Fabrika.CreateClient();
        var cevap = await client.PostAsJsonAsync("api/Sistem/Giris", new GirisYapParametreler { KullaniciAdi = "ali", Parola = "1234" });
        Assert.Equal(HttpStatusCode.OK, cevap.StatusCode);
        var sonuc = await cevap.Content.ReadFromJsonAsync<GirisYapSonuc>(Json);

        // The query the login runs: the user looked up by name, the name going as a parameter.
        Assert.Contains(api.Sunucu.Komutlar, x => x.Contains("FROM [KULLANICI] AS [k]") && Regex.IsMatch(x, @"WHERE \[k\]\.\[KULLANICI\] = @\w+"));
        Assert.Equal(new[] { KullaniciYetki.ReceteEkle, KullaniciYetki.ReceteSil }, sonuc.Yetkiler);
        Assert.True(sonuc.MamulAlanYetkiler.MamulKodu);
        Assert.False(sonuc.MamulAlanYetkiler.Miktar);
        // Version, both database names, firm, period and role all come back from one login. Rol is
        // empty because the seeded user row has no role.
        Assert.Equal(("3.19.52.001", "VELNONIX", "LOGO", (short)1, (short)2, ""), (sonuc.VELNONIXVersiyon, sonuc.VeritabaniVELNONIX, sonuc.VeritabaniERP, sonuc.FirmaNo, sonuc.DonemNo, sonuc.Rol));

        var token = new JwtSecurityTokenHandler().ReadJwtToken(sonuc.Token);
        // Single throws if a claim is missing or appears twice, so every claim checked below must
        // occur exactly once.
        string Claim(string tur) => token.Claims.Single(x => x.Type == tur).Value;
        Assert.Equal(("5", "1", "2", "", VersionInfo.GetAPIVersion(), "VELNONIX"), (Claim("nameid"), Claim("firm"), Claim("period"), Claim("role"), Claim("version"), Claim("Database")));
        // The token expires at the start of the next local day, converted to UTC.
        Assert.Equal(DateTime.Now.Date.AddDays(1).ToUniversalTime(), token.ValidTo);

        // [Authorize] takes the issued token and refuses none or one signed with another key.
        Assert.Equal(HttpStatusCode.Unauthorized, (await client.GetAsync("api/Operatorler")).StatusCode);
        // Same claims and a future expiry, but signed with a different HMAC key, so a 401 proves
        // the signature is checked against the app's own key.
        var baskaAnahtar = new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(claims: token.Claims, expires: DateTime.UtcNow.AddHours(1),
            signingCredentials: new SigningCredentials(new SymmetricSecurityKey(Encoding.ASCII.GetBytes("BASKA-BIR-ANAHTAR-EN-AZ-32-KARAKTER!")), SecurityAlgorithms.HmacSha256)));
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", baskaAnahtar);
        Assert.Equal(HttpStatusCode.Unauthorized, (await client.GetAsync("api/Operatorler")).StatusCode);
        client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", sonuc.Token);
        Assert.Equal(HttpStatusCode.OK, (await client.GetAsync("api/Operatorler")).StatusCode);
        // The user id claim reaches the controller (KullaniciId): a user other than ADMIN may not issue tokens.
        Assert.Equal(HttpStatusCode.Forbidden, (await client.PostAsync("api/Sistem/AuthToken?kullaniciAdi=ali", null)).StatusCode);
    }

    /// <summary>
    /// An unknown user and a wrong password must give the same 400 and title, so the response does
    /// not tell which one failed.
    /// </summary>
    [Theory]
    [InlineData("yok", "1234")]
    [InlineData("ali", "yanlis")]
    public async Task GirisYap_BilinmeyenKullaniciVeYanlisParola400(string kullaniciAdi, string parola)
    {
        var cevap = await api.Fabrika.CreateClient().PostAsJsonAsync("api/Sistem/Giris", new GirisYapParametreler { KullaniciAdi = kullaniciAdi, Parola = parola });
        Assert.Equal(HttpStatusCode.BadRequest, cevap.StatusCode);
        // The message is read from the title field of the problem-details body.
        Assert.Equal("Bilgiler doğru değil", (await cevap.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("title").GetString());
    }

    [Fact]
    public async Task GirisTerminal_LisansSunucusuModuluReddedince400()
    {
        var cevap = await api.Fabrika.CreateClient().PostAsJsonAsync("api/Sistem/Giris/Terminal",
            new GirisYapTerminalParametreler { KullaniciAdi = "ali", Parola = "1234", LisansNo = "T-1" });

        // Correct credentials still fail here, because the licence server refuses the module for
        // licence number T-1.
        Assert.Equal(HttpStatusCode.BadRequest, cevap.StatusCode);
        Assert.Equal("'Mobil İstasyon Yönetimi' modül lisansı aktif olmadığı için giriş yapılamaz.",
            (await cevap.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("title").GetString());
        // Same lock the callback uses when it writes the log.
        lock (api.LisansSunucuKaydi)
            Assert.Contains(api.LisansSunucuKaydi, x => x.Contains("ProgramLisansKontrolAsync r-mes"));
    }

    [Fact]
    public async Task Swagger_EskiVeYeniAyniAdliTiplerleDokumanUretir()
    {
        // API.Core's legacy entities (Istasyon, Uretim, ...) share names with ApplicationCore models.
        var cevap = await api.Fabrika.CreateClient().GetAsync("swagger/v1/swagger.json");
        Assert.Equal(HttpStatusCode.OK, cevap.StatusCode);
        // The document only builds if schema ids keep same-named types apart, and here one of them
        // appears under its full namespace-qualified name.
        Assert.Contains("SOLRETOR.VELNONIX.API.Core.Entity.Istasyon", await cevap.Content.ReadAsStringAsync());
    }

    [Fact]
    public async Task KullaniciGiris_ParolaAdresteDegilFormGovdesindeGider()
    {
        var cevap = await api.Fabrika.CreateClient().GetAsync("swagger/v1/swagger.json");
        var giris = (await cevap.Content.ReadFromJsonAsync<JsonElement>()).GetProperty("paths").GetProperty("/api/Kullanici/Giris");

        // The login path must offer POST only, with no GET variant.
        Assert.False(giris.TryGetProperty("get", out _));
        var post = giris.GetProperty("post");
        // Passes when there are no parameters at all, or when none of them is in the query string.
        Assert.False(post.TryGetProperty("parameters", out var parametreler) && parametreler.EnumerateArray().Any(x => x.GetProperty("in").GetString() == "query"));
        // Every body content type, such as JSON or form data, must carry sifre in its schema.
        Assert.All(post.GetProperty("requestBody").GetProperty("content").EnumerateObject(),
            x => Assert.True(x.Value.GetProperty("schema").GetProperty("properties").TryGetProperty("sifre", out _)));
    }

    [Fact]
    public async Task Baslangic_DosyaVeritabanlariniListelerVeWorkerWebhookDongusuCalisir()
    {
        // StartupManager ran before the host started: after the migrations it lists the file databases.
        Assert.Contains(api.Sunucu.Komutlar, x => x.Contains("FROM [DOSYAVT]"));
        // The hosted Worker's first pass comes 5 s after start.
        for (int i = 0; i < 40 && !api.Sunucu.Komutlar.Any(x => x.Contains("[WebhookTask]")); i++)
            await Task.Delay(500);
        Assert.Contains(api.Sunucu.Komutlar, x => x.Contains("FROM [WebhookTask]"));
    }
}
