/*
 * Round-trip tests for the settings writers of tools 010, 004 and 014. Each test writes a settings
 * file with one config class and reads it back with a fresh instance of the same class, so nothing
 * carries over in memory. It then checks that the API side reads the same file and gets matching
 * values. The API side is either the JSON configuration provider through ApiOkur or the API's own
 * config classes. All files go to fixed names under AppContext.BaseDirectory, so tests that reuse
 * a name overwrite each other's files.
 */
using Microsoft.Extensions.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Security;
using RMesAyarlari = SOLRETOR.Config.ConfigManager;
using VelnonixAyarlari = SOLRETOR.VELNONIX.API.Config.ConfigManager;
using SelnotiaAyarlari = SOLRETOR.SELNOTIA.API.Config.SELNOTIAConfigManager;
using SelnotiaApiAyarlari = SOLRETOR.SELNOTIA.API.Config.AppConfigManager;
using SelnotiaApiConfigManager = SOLRETOR.SELNOTIA.API.Utils.ConfigManager;

namespace SOLRETOR.Config.Tests;

// One class: the tools write fixed file names beside the test assembly, so the tests run one by one.
public class AyarDosyasiTests
{
    /// <summary>
    /// A named instance with a backslash, so every write must escape it for JSON and every reader
    /// must give the same text back.
    /// </summary>
    private const string Sunucu = @"127.0.0.1\SQLEXPRESS";

    // The API reads appsettings.json through the JSON configuration provider.
    private static IConfiguration ApiOkur(string dosya) =>
        new ConfigurationBuilder().AddJsonFile(Path.Combine(AppContext.BaseDirectory, dosya)).Build();

    /// <summary>
    /// The initializer sets the properties before WriteFile, so the file reflects them. The
    /// separate reading instance proves the values come from disk.
    /// </summary>
    [Fact]
    public void RMes_010_KaydedilenAyarlarGeriOkunurVeJsonGecerli()
    {
        new RMesAyarlari("appsettings.010.json")
        {
            Port = 5123, SqlServerName = Sunucu, SqlUserId = "sa", SqlPassword = "Parola1",
            SqlDatabaseVELNONIX = "RMES", SqlDatabaseLOGO = "LOGODB"
        }.WriteFile();

        var okunan = new RMesAyarlari("appsettings.010.json");
        okunan.ReadFile();
        Assert.Equal((5123, Sunucu, "sa", "Parola1", "RMES", "LOGODB"),
            (okunan.Port, okunan.SqlServerName, okunan.SqlUserId, okunan.SqlPassword, okunan.SqlDatabaseVELNONIX, okunan.SqlDatabaseLOGO));

        // The API reads the file on its own. The connection string it finds must equal the one the
        // tool builds, and Port 5123 must appear as a Kestrel URL bound to 0.0.0.0.
        var api = ApiOkur("appsettings.010.json");
        Assert.Equal(okunan.GetConnectionStringVELNONIX(), api.GetConnectionString("VELNONIX"));
        Assert.Equal("http://0.0.0.0:5123", api["Kestrel:EndPoints:Http:Url"]);
    }

    [Fact]
    public void Velnonix_004_KaydedilenAyarlarGeriOkunurVeApiOkur()
    {
        new VelnonixAyarlari("appsettings.004.json")
        {
            Port = 37011, SqlServerName = Sunucu, SqlUserId = "sa", SqlPassword = "Parola1",
            SqlDatabaseVELNONIX = "RMES", SqlDatabaseLOGO = "LOGODB", LisansSunucuIp = "127.0.0.1", LisansSunucuPort = 7799
        }.WriteFile();

        var okunan = new VelnonixAyarlari("appsettings.004.json");
        okunan.ReadFile();
        Assert.Equal((37011, Sunucu, "Parola1", "RMES", "LOGODB", "127.0.0.1", 7799),
            (okunan.Port, okunan.SqlServerName, okunan.SqlPassword, okunan.SqlDatabaseVELNONIX, okunan.SqlDatabaseLOGO, okunan.LisansSunucuIp, okunan.LisansSunucuPort));

        var api = ApiOkur("appsettings.004.json");
        Assert.Equal(okunan.GetConnectionStringVELNONIX(), api.GetConnectionString("R-MES"));
        Assert.Equal("ws://127.0.0.1:7799", api["LisansServisiAdresi"]);
    }

    [Fact]
    public void RMes_010_TirnakliParolaGeriOkunurVeApiOkur()
    {
        // A double quote in the password checks that the writer escapes it and both readers
        // unescape it to the same text.
        new RMesAyarlari("appsettings.010.tirnak.json") { Port = 5123, SqlServerName = Sunucu, SqlUserId = "sa", SqlPassword = "Par\"ola1", SqlDatabaseVELNONIX = "RMES" }.WriteFile();

        var okunan = new RMesAyarlari("appsettings.010.tirnak.json");
        okunan.ReadFile();
        Assert.Equal("Par\"ola1", okunan.SqlPassword);
        Assert.Equal(okunan.GetConnectionStringVELNONIX(), ApiOkur("appsettings.010.tirnak.json").GetConnectionString("VELNONIX"));
    }

    [Fact]
    public void RMes_010_DosyadakiTokenAnahtariKayittaKorunur()
    {
        // The file is deleted first, so the first WriteFile starts from a file with no existing
        // values.
        var yol = Path.Combine(AppContext.BaseDirectory, "appsettings.010.token.json");
        File.Delete(yol);
        var ayarlar = new RMesAyarlari("appsettings.010.token.json") { Port = 5123 };
        ayarlar.WriteFile();
        // Replaces the placeholder key that the first write put on disk, as if a user had edited
        // the file by hand.
        File.WriteAllText(yol, File.ReadAllText(yol).Replace("YOUR_TOKEN_SECRET_KEY", "GercekAnahtar-123"));

        // A second write from the same in-memory object must keep the key found in the file rather
        // than write the placeholder back.
        ayarlar.WriteFile();

        Assert.Equal("GercekAnahtar-123", ApiOkur("appsettings.010.token.json")["TOKEN_SECRET_KEY"]);
    }

    [Fact]
    public void Velnonix_004_TirnakliParolaGeriOkunurVeApiOkur()
    {
        // Only a few properties are set; the others keep their defaults and still have to produce
        // a readable file.
        new VelnonixAyarlari("appsettings.004.tirnak.json") { SqlServerName = Sunucu, SqlPassword = "Par\"ola1", SqlDatabaseVELNONIX = "RMES" }.WriteFile();

        var okunan = new VelnonixAyarlari("appsettings.004.tirnak.json");
        okunan.ReadFile();
        Assert.Equal("Par\"ola1", okunan.SqlPassword);
        Assert.Equal(okunan.GetConnectionStringVELNONIX(), ApiOkur("appsettings.004.tirnak.json").GetConnectionString("R-MES"));
    }

    [Fact]
    public void Velnonix_004_DosyadakiTokenAnahtariKayittaKorunur()
    {
        var yol = Path.Combine(AppContext.BaseDirectory, "appsettings.004.token.json");
        File.Delete(yol);
        var ayarlar = new VelnonixAyarlari("appsettings.004.token.json");
        ayarlar.WriteFile();
        // 004 uses its own placeholder text and stores the key as TokenSecretKey, while 010 uses
        // TOKEN_SECRET_KEY.
        File.WriteAllText(yol, File.ReadAllText(yol).Replace("YOUR-TOKEN-SECRET-KEY", "GercekAnahtar-123"));

        ayarlar.WriteFile();

        Assert.Equal("GercekAnahtar-123", ApiOkur("appsettings.004.token.json")["TokenSecretKey"]);
    }

    [Fact]
    public void Selnotia_014_KaydedilenSifreyiApiCozer()
    {
        // The API's own appsettings.json: only the Kestrel port may change.
        File.WriteAllText(Path.Combine(AppContext.BaseDirectory, SelnotiaApiAyarlari.FileName),
            "{ \"EnableRequestBodyLogging\": true, \"Kestrel\": { \"EndPoints\": { \"Http\": { \"Url\": \"http://127.0.0.1:5000\" } } } }");

        // The semicolon and backslash in the password are special in both connection strings and
        // JSON.
        var yazilan = new SelnotiaAyarlari { DataSource = Sunucu, UserId = "sa", Password = @"Gizli;Parola\1", ERPVeritabaniAdi = "LOGODB", LisansSunucuPort = 7799 };
        yazilan.WriteFile();
        // The port is written by a separate class into the API's own appsettings.json, which was
        // pre-filled above.
        new SelnotiaApiAyarlari { Port = 5055 }.WriteFile();

        // ReadFile is not called here; the values are asserted straight after construction.
        var okunan = new SelnotiaAyarlari();
        Assert.Equal((Sunucu, @"Gizli;Parola\1", "LOGODB", 7799, 5055),
            (okunan.DataSource, okunan.Password, okunan.ERPVeritabaniAdi, okunan.LisansSunucuPort, new SelnotiaApiAyarlari().Port));

        // The API (002's ConfigManager, 007's Configs and CryptoManager) reads the same files.
        Assert.NotEqual(yazilan.Password, SelnotiaApiConfigManager.Load().Password);
        // Parsing with SqlConnectionStringBuilder shows that the semicolon in the password was
        // quoted and did not split the string. The decoded password must equal the one written.
        var baglanti = new System.Data.SqlClient.SqlConnectionStringBuilder(SelnotiaApiConfigManager.GetConnectionString("SELNOTIA"));
        Assert.Equal((Sunucu, "sa", @"Gizli;Parola\1"), (baglanti.DataSource, baglanti.UserID, baglanti.Password));
        var api = ApiOkur(SelnotiaApiAyarlari.FileName);
        // Rewriting the port keeps EnableRequestBodyLogging from the pre-filled file. The JSON
        // provider returns the boolean true as the string "True".
        Assert.Equal(("http://127.0.0.1:5055", "True"), (api["Kestrel:EndPoints:Http:Url"], api["EnableRequestBodyLogging"]));
    }

    [Fact]
    public void Selnotia_014_MonoIleSifrelenenParolaApiTarafindaCozulur()
    {
        // Written by 014 built for net48 and run under Mono (the Rfc2898DeriveBytes path of AES).
        Assert.Equal(@"Gizli;Parola\1", new CryptoManager().YaziSifreCoz("qEBDD93ABu5MQW6dMdcEHA=="));
    }
}
