/*
 * Runs startup work once setup is complete; otherwise it only logs that state and returns. In
 * order, it logs the configuration with secrets masked, checks the license, applies pending
 * migrations for both databases, seeds an administrator role and an initial ADMIN user, fills the
 * user and role cache, and loads barcode conversions from a text file beside the assembly. The
 * cache is filled after seeding, so the seeded role and user are included.
 */
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.API.Auth;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using static SOLRETOR.SELNOTIA.ApplicationCore.Constants;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;
using SOLRETOR.SELNOTIA.Infrastructure;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using SOLRETOR.SELNOTIA.Storage.Data;

namespace SOLRETOR.SELNOTIA.API.Utils;

public static class StartupManager
{
    public static async Task BaslangicIslemleriniYapAsync(
        WebApplication app,
        Configs configs)
    {
        if (!configs.IsSetupCompleted())
        {
            app.Logger.LogInformation("Setup is not completed");
            app.Logger.LogInformation("Token: {}", string.IsNullOrEmpty(configs.TokenSecretKey) ? "(boş)" : "******");
            return;
        }

        YapilandirmayiLogla(app, configs);

        // One scope serves every step, so the scoped contexts and unit of work share a lifetime
        // and are disposed when the method returns.
        using var scope = app.Services.CreateScope();

        // ApplicationStopping lets a shutdown cancel the license check. An exception thrown here
        // stops every later step.
        await LisansiKontrolEt(scope.ServiceProvider, app.Lifetime.ApplicationStopping);

        // Migrations run before seeding and caching because both query the migrated tables.
        VeritabanlariniGuncelle(scope.ServiceProvider);

        VarsayilanKayitlariOlustur(scope.ServiceProvider, configs);

        var selnotia = scope.ServiceProvider
            .GetRequiredService<SELNOTIAUnitOfWork>();
        SELNOTIACacheManager.Refresh(selnotia);

        AkilliBarkodDonusumleriniYukle(app.Logger);
    }

    private static void YapilandirmayiLogla(
        WebApplication app,
        Configs configs)
    {
        // Only whether each secret is empty is logged, never its value.
        app.Logger.LogInformation("Key: {0}", string.IsNullOrEmpty(JwtAuthHelper.SECRET_KEY) ? "(boş)" : "******");
        app.Logger.LogInformation("DataSource: {0}", configs.DataSource);
        app.Logger.LogInformation("SELNOTIA DB: {0}", configs.SELNOTIAVeritabaniAdi);
        app.Logger.LogInformation("SELNOTIA Dosya DB: {0}", configs.SELNOTIADosyaVeritabaniAdi);
        app.Logger.LogInformation("UserId: {0}", configs.UserId);
        app.Logger.LogInformation("Password: {0}", string.IsNullOrEmpty(configs.Password) ? "(boş)" : "******");
        app.Logger.LogInformation("Lisans: {0}", $"{configs.LisansSunucuIp}:{configs.LisansSunucuPort}");
        app.Logger.LogInformation("Desktop: {0}", configs.DesktopExeFilePath);
    }

    private static async Task LisansiKontrolEt(
        IServiceProvider services,
        CancellationToken cancellationToken)
    {
        var licenseManager = services.GetRequiredService<LicenseManager>();
        await licenseManager.ProgramLisansBilgileriniKontrolEt(
            cancellationToken
        );
    }

    private static void VeritabanlariniGuncelle(IServiceProvider services)
    {
        var selnotia = services.GetRequiredService<SELNOTIADbContext>();
        selnotia.Database.Migrate();

        var selnotiaDosya = services.GetRequiredService<DosyaDepoDbContext>();
        selnotiaDosya.Database.Migrate();
    }

    private static void VarsayilanKayitlariOlustur(
        IServiceProvider services,
        Configs configs)
    {
        var selnotia = services.GetRequiredService<SELNOTIADbContext>();

        // Any existing administrator role is reused. A new role is saved at once so its generated
        // Id is available for the user below.
        var yoneticiRol = selnotia.Rol.FirstOrDefault(x => x.Yonetici);
        if (yoneticiRol == null)
        {
            yoneticiRol = new Rol
            {
                Ad = "Yönetici",
                Aciklama = "Tüm işlemleri yapabilen sistem yöneticisi rolü",
                Yonetici = true,
            };

            selnotia.Rol.Add(yoneticiRol);
            selnotia.SaveChanges();
        }

        // The ADMIN user is added only when the table holds no users at all. Removing or renaming
        // it later does not recreate it while other users exist.
        if (selnotia.Kullanici.Count() == 0)
        {
            selnotia.Kullanici.Add(new Kullanici
            {
                KullaniciAdi = "ADMIN",
                Parola = string.Empty,
                RolId = yoneticiRol.Id,
                Tur = KullaniciTuru.WebMobil,
                ERPVeritabani = configs.ERPVeritabaniAdi,
                Aktif = true,
            });

            selnotia.SaveChanges();
        }
    }

    private static void AkilliBarkodDonusumleriniYukle(ILogger logger)
    {
        // The file is looked up next to the running assembly, not in the current working
        // directory.
        var klasorYolu = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        var dosyaYolu = Path.Combine(klasorYolu, "akilli-barkod.txt");
        if (!File.Exists(dosyaYolu))
        {
            logger.LogInformation($"{dosyaYolu} dosyası bulunamadı");
            return;
        }

        var satirlar = File.ReadAllLines(dosyaYolu);
        logger.LogInformation($"{dosyaYolu} dosyası bulundu. {satirlar.Length} satır veri yükleniyor");
        // Each line must split on the literal ";&;" into exactly two non-blank parts. For example,
        // "ABC;&;123" adds ABC with 123, while an empty line yields one part and is skipped with a
        // warning.
        foreach (var kolonlar in satirlar.Select(x => x.Split(";&;")))
        {
            if (kolonlar.Length != 2)
            {
                logger.LogWarning("[Akkıllı barkod dönüşüm] Uzunluğu 2 olmayan satırlar var");
                continue;
            }

            if (string.IsNullOrWhiteSpace(kolonlar[0]) || string.IsNullOrWhiteSpace(kolonlar[1]))
            {
                logger.LogWarning("[Akkıllı barkod dönüşüm] Kolon değeri boş olan satırlar var");
                continue;
            }

            AkilliBarkodDonusumler.Add(kolonlar[0], kolonlar[1]);
        }
    }
}
