/*
 * Starts the web host. It reads settings, then registers logging, controllers, JWT bearer
 * checking, a single-login policy, CORS, a hosted worker and a request size limit. The two
 * database contexts and the storage, unit-of-work and license services are registered only when
 * setup is complete. After Build it assembles the middleware pipeline and endpoints and runs the
 * startup routine, and it serves requests only if that routine succeeds. The configs object is
 * loaded once and shared as a singleton; it also supplies the static JWT secret and the connection
 * strings captured by the context lambdas.
 */
using System.Text;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.IdentityModel.Tokens;
using SOLRETOR.SELNOTIA.API;
using SOLRETOR.SELNOTIA.API.Auth;
using SOLRETOR.SELNOTIA.API.Bindings;
using SOLRETOR.SELNOTIA.API.Extensions;
using SOLRETOR.SELNOTIA.API.Filters;
using SOLRETOR.SELNOTIA.API.Middlewares;
using SOLRETOR.SELNOTIA.API.Utils;
using SOLRETOR.SELNOTIA.Infrastructure;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using SOLRETOR.SELNOTIA.Storage.Data;
using SOLRETOR.SELNOTIA.Storage.Services;
using Serilog;

namespace SOLRETOR.SELNOTIA.API
{
    public class Program
    {
        static async Task Main(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);

            // appsettings.json'dan oku, CLI arg'i varsa override et
            bool enableRequestBodyLogging = builder.Configuration.GetValue<bool>("EnableRequestBodyLogging");
            // The flag can only turn body logging on: with "EnableRequestBodyLogging" false and
            // --log-request-body present the result is true, while a true setting stays true
            // without the flag. The whole process command line is searched, not the args passed to
            // the builder.
            if (Environment.GetCommandLineArgs().Contains("--log-request-body"))
            {
                enableRequestBodyLogging = true;
            }

            // Working directory'yi uygulamanın content root klasörüne zorla (startup birden fazla path resolution'ı bozuyor)
            Directory.SetCurrentDirectory(builder.Environment.ContentRootPath);

            // Serilog sinks and levels come entirely from the builder configuration.
            builder.Services.AddSerilog((services, lc) => lc
                .ReadFrom.Configuration(builder.Configuration));

            var configs = ConfigManager.Load();

            // Load single login helpers
            JwtAuthHelper.SECRET_KEY = configs.TokenSecretKey;

            // Registered as one instance, so every consumer sees the same settings object that
            // supplied the JWT secret.
            builder.Services.AddSingleton(configs);
            builder.Services.AddSingleton<RaporPdfUretici>();

            // When setup is not complete, none of the database, storage, unit-of-work or license
            // services exist, so the app still starts but anything depending on them fails when
            // resolved.
            if (configs.IsSetupCompleted())
            {
                // Only the file database name is checked. An empty value throws here, outside the
                // try around the startup routine, so the exception leaves Main and the host is
                // never built.
                if (string.IsNullOrWhiteSpace(configs.SELNOTIADosyaVeritabaniAdi))
                {
                    throw new InvalidOperationException("SELNOTIA dosya veritabanı tanımlı değil");
                }

                // Computed once at startup and captured by the lambda below, so a changed setting
                // needs a restart.
                var selnotiaConnectionString = ConfigManager.GetConnectionString(configs.SELNOTIAVeritabaniAdi);

                // ERP Context Factory - farklı bir SQL Server'a bağlantı için factory pattern
                builder.Services.AddSingleton<IERPContextFactory>(s =>
                {
                    var loggerFactory = s.GetRequiredService<ILoggerFactory>();
                    return new ERPContextFactory(configs, loggerFactory);
                });

                // Transient, so every resolution builds fresh options and a new context; two
                // services resolved in one request do not share change tracking.
                builder.Services.AddTransient(s =>
                {
                    var loggerFactory = s.GetRequiredService<ILoggerFactory>();

                    // Burada Add-Migration
                    // dotnet ef migrations add Initial -c SELNOTIADbContext -p .\Web_HastaneErp.Infrastructure -s .\Web_HastaneErp.API

                    // Burada da Update-Database
                    // dotnet ef database update -c SELNOTIADbContext -p .\Web_HastaneErp.Infrastructure -s .\Web_HastaneErp.API

                    var optionsBuilder = new DbContextOptionsBuilder<SELNOTIADbContext>();
                    optionsBuilder.UseSqlServer(selnotiaConnectionString);
                    optionsBuilder.EnableDetailedErrors(true);
                    optionsBuilder.EnableSensitiveDataLogging(true);
                    optionsBuilder.UseLoggerFactory(loggerFactory);

                    return new SELNOTIADbContext(optionsBuilder.Options);
                });

                // Storage DbContext
                var storageConnectionString = ConfigManager.GetConnectionString(configs.SELNOTIADosyaVeritabaniAdi);
                // Same pattern as the main context, pointed at the file storage database.
                builder.Services.AddTransient(s =>
                {
                    var loggerFactory = s.GetRequiredService<ILoggerFactory>();

                    // Burada Update-Database
                    // dotnet ef database update -c DosyaDepoDbContext -p .\Web_HastaneErp.Storage -s .\Web_HastaneErp.API

                    var optionsBuilder = new DbContextOptionsBuilder<DosyaDepoDbContext>();
                    optionsBuilder.UseSqlServer(storageConnectionString);
                    optionsBuilder.EnableDetailedErrors(true);
                    optionsBuilder.EnableSensitiveDataLogging(true);
                    optionsBuilder.UseLoggerFactory(loggerFactory);

                    return new DosyaDepoDbContext(optionsBuilder.Options);
                });

                // Storage servisi kaydı
                builder.Services.AddTransient<IDosyaDepoServisi, DosyaDepoServisi>();

                builder.Services.AddTransient<SELNOTIAUnitOfWork>();
                builder.Services.AddSingleton<LicenseManager>();
            }

            // Inserting the DateTime binder provider at position 0 makes it take precedence over
            // the built-in providers for the types it handles.
            builder.Services.AddControllers(o =>
            {
                // Model binding for DateTime
                o.ModelBinderProviders.Insert(0, new CustomDateTimeModelBinderProvider());

                // Non-nullable reference properties are not treated as implicitly required, so a
                // missing value binds as null instead of producing a validation error.
                o.SuppressImplicitRequiredAttributeForNonNullableReferenceTypes = true;

                // KullaniciIslemYetkiFilter - Kullanıcı yetki kontrolü
                o.Filters.Add<KullaniciIslemYetkiFilter>();

                // KullaniciIslemLogFilter - İşlem logları tutma
                o.Filters.Add<KullaniciIslemLogFilter>();

            }).ConfigureLogAutomatic400Response().AddJsonOptions(x =>
            {
                // serialize cycling objects
                x.JsonSerializerOptions.ReferenceHandler = System.Text.Json.Serialization.ReferenceHandler.IgnoreCycles;
            });

            builder.Services.AddCustomSwaggerGen();

            builder.Services.AddAuthentication().AddJwtBearer(p =>
            {
                // The key is built from JwtAuthHelper.SECRET_KEY, which must already hold
                // configs.TokenSecretKey when these options are first created. Issuer and audience
                // are not checked.
                p.TokenValidationParameters = new TokenValidationParameters
                {
                    // lifetime için ayrı bir kontrol yapıyoruz
                    RequireExpirationTime = false,
                    ValidateAudience = false,
                    ValidateIssuer = false,
                    // aşağıdaki satırdan itibaren kendi belirlediğimiz key ile issuer signing yapılmasını sağlayalım
                    IssuerSigningKey = new SymmetricSecurityKey(
                        Encoding.UTF8.GetBytes(JwtAuthHelper.SECRET_KEY)
                    )
                };
            });
            // Yetki kontrolü
            builder.Services.AddSingleton<Microsoft.AspNetCore.Authorization.IAuthorizationHandler, SingleLoginHandler>();
            // Yetki kontrolü
            builder.Services.AddAuthorization(x =>
            {
                // Endpoints that ask for the "SingleLogin" policy are evaluated by
                // SingleLoginHandler, registered just above as a singleton.
                x.AddPolicy("SingleLogin", p =>
                {
                    p.Requirements.Add(new SingleLoginRequirement());
                });
            });

            // Lets the same executable run under the Windows service manager and has no effect
            // outside it; Worker starts and stops with the host.
            builder.Services.AddWindowsService();
            builder.Services.AddHostedService<Worker>();

            builder.Services.AddCors(options =>
            {
                options.AddDefaultPolicy(policy =>
                {
                    policy.AllowAnyOrigin()
                    .AllowAnyHeader()
                    .AllowAnyMethod();
                });
            });

            builder.Services.Configure<Microsoft.AspNetCore.Server.Kestrel.Core.KestrelServerOptions>(x =>
            {
                // The value is in bytes, so 1,000,000,000 is about 953 MiB, applied per request by
                // Kestrel.
                x.Limits.MaxRequestBodySize = 1000000000; // 1 GB
            });

            // Service registration ends here; the rest of Main builds the request pipeline and
            // starts it.
            var app = builder.Build();

            app.Logger.LogInformation("Request body logging: {0}", enableRequestBodyLogging);

            // Added first, so request logging wraps the body logger, the exception handler and
            // every later component.
            app.UseSerilogRequestLogging();

            // Request body logging - self-contained middleware
            app.UseSELNOTIARequestLogging(enableRequestBodyLogging);

            // Exceptions from CORS, Swagger, authorization and controllers, all added later, pass
            // through this handler on their way out.
            app.UseRDSYExceptionHandler();

            // Added before endpoints, so the default policy applies to controller responses and
            // preflight requests.
            app.UseCors();
            // Enable middleware to serve generated Swagger as a JSON endpoint.
            app.UseSwagger();

            // Enable middleware to serve swagger-ui (HTML, JS, CSS, etc.), 
            // specifying the Swagger JSON endpoint.
            app.UseSwaggerUI();

            app.UseAuthorization();

            app.MapControllers();

            // With an empty RequestPath, a request for /a.js is served from Static/a.js under the
            // content root.
            app.UseStaticFiles(new StaticFileOptions()
            {
                FileProvider = new Microsoft.Extensions.FileProviders.PhysicalFileProvider(
                        Path.Combine(builder.Environment.ContentRootPath, "Static")),
                RequestPath = new PathString("")
            });

            // Requests that match no other endpoint and do not look like a file path go to the
            // Index action of the fallback controller.
            app.MapFallbackToController("Index", "Fallback");

            // Başlangıç işlemlerini yap (migrate + seed)
            try
            {
                // Runs after Build, so the registered services exist, and before Run, so no
                // request is served until it completes.
                await StartupManager.BaslangicIslemleriniYapAsync(app, configs);
            }
            catch (Exception ex)
            {
                app.Logger.LogError(ex, "Başlangıç işlemlerinde hata oluştu, uygulama başlatılmıyor. Hata: {Message}", ex.Message);
                // Exit code 1 signals failed startup to a service manager or script; returning
                // skips Run, so the host never listens.
                Environment.ExitCode = 1;
                return;
            }

            // Blocks until the host shuts down.
            app.Run();
        }
    }
}
