using SOLRETOR.VELNONIX.API.Authentication;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations;

namespace SOLRETOR.VELNONIX.API.Utils;

public static class StartupManager
{
    /// <summary>
    /// Runs before the API listens. The order matters: the VELNONIX schema changes first, then the
    /// file databases listed in DOSYAVT, which the VELNONIX tables name. The first of these steps
    /// is the first SQL Server connection, so an unreachable server stops the start here.
    /// </summary>
    public static Task BaslangicIslemleriniYapAsync(
        WebApplication app,
        DatabaseOptions dbOptions)
    {
        YapilandirmayiLogla(app, dbOptions);

        using var scope = app.Services.CreateScope();

        VeritabaniniGuncelle(scope.ServiceProvider, app.Logger);

        DosyaVeritabanlariniGuncelle(scope.ServiceProvider, app.Logger);

        return Task.CompletedTask;
    }

    private static void YapilandirmayiLogla(
        WebApplication app,
        DatabaseOptions dbOptions)
    {
        app.Logger.LogInformation("Key: {0}", string.IsNullOrEmpty(JWTAuthHelper.SECRET_KEY) ? "(boş)" : "******");
        app.Logger.LogInformation("DataSource: {0}", dbOptions.DataSource);
        app.Logger.LogInformation("VELNONIX DB: {0}", dbOptions.VELNONIXVeritabaniAdi);
        app.Logger.LogInformation("Logo DB: {0}", dbOptions.LogoVeritabaniAdi);
        app.Logger.LogInformation("UserId: {0}", dbOptions.UserId);
        app.Logger.LogInformation("Password: {0}", string.IsNullOrEmpty(dbOptions.Password) ? "(boş)" : "******");
    }

    private static void VeritabaniniGuncelle(IServiceProvider services, ILogger logger)
    {
        var migrator = services.GetRequiredService<IMigrator>();
        var uygulananlar = new MigrationManager(migrator, logger).GuncellemeleriUygula();
        logger.LogInformation("Veritabanı güncel. Uygulanan güncelleme sayısı: {Sayi}", uygulananlar.Count);
    }

    /// <summary>
    /// Applies the file database's EF migrations to every DOSYAVT database that exists on the
    /// server (V181 has marked the older ones as already at the initial migration). A listed
    /// database that is missing is only logged.
    /// </summary>
    private static void DosyaVeritabanlariniGuncelle(IServiceProvider services, ILogger logger)
    {
        var velnonix = services.GetRequiredService<VELNONIXUnitOfWork>();
        foreach (DOSYAVT dosyaVt in velnonix.DosyaVtDb.Listele())
        {
            if (!velnonix.DosyaDb.DosyaVeritabaniVarMi(dosyaVt.VeritabaniAdi))
            {
                logger.LogWarning("Dosya veritabanı bulunamadı: {Veritabani}", dosyaVt.VeritabaniAdi);
                continue;
            }

            using var dosyaDbContext = velnonix.GetDosyaDbContext(dosyaVt.VeritabaniAdi);
            dosyaDbContext.VeritabaniniOlusturGuncelle();
        }
    }
}
