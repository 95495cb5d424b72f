/*
 * Builds and runs the web host. It reads connection strings and settings from configuration and
 * copies them into static fields that other code reads. It registers the database contexts, JWT
 * bearer authentication, Swagger, CORS and a hosted worker, then assembles the request pipeline.
 * Static fields such as JWTAuthHelper.SECRET_KEY and VELNONIXDbContext.Timeout are assigned before
 * builder.Build(), so they are already set when the registered lambdas read them. StartupManager
 * work runs after the pipeline is built but before app.Run(); if it throws, the process exits with
 * code 1 and the host never starts listening.
 */
using SOLRETOR.Logo;
using SOLRETOR.VELNONIX.API;
using SOLRETOR.VELNONIX.API.Authentication;
using SOLRETOR.VELNONIX.API.Extensions;
using SOLRETOR.VELNONIX.API.Middlewares;
using SOLRETOR.VELNONIX.API.Utils;
using SOLRETOR.VELNONIX.ApplicationCore;
using SOLRETOR.VELNONIX.ApplicationCore.Configuration;
using SOLRETOR.VELNONIX.Infrastructure;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess.Migrations;
using Serilog;
using System.Data.SqlClient;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.Extensions.Primitives;

public class Program
{
    private static async Task Main(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        // Makes relative file paths resolve against the content root, which can differ from the
        // process working directory, as when running as a Windows service.
        Directory.SetCurrentDirectory(builder.Environment.ContentRootPath);
        builder.Services.AddSerilog((services, lc) => lc
           .ReadFrom.Configuration(builder.Configuration));

        var velnonixConnectionString = builder.Configuration.GetConnectionString("R-MES");
        var logoConnectionString = builder.Configuration.GetConnectionString("Logo");
        // Falls back to an empty string when TokenSecretKey is absent; the JWT bearer options
        // registered below build their signing key from this value.
        JWTAuthHelper.SECRET_KEY = builder.Configuration.GetSection("TokenSecretKey").Value ?? string.Empty;

        // Only the database name is kept from each connection string; each name fills both the
        // main and the regular database name fields of dbOptions.
        Constants.VERITABANI_VELNONIX = new SqlConnectionStringBuilder(velnonixConnectionString).InitialCatalog;
        Constants.VERITABANI_ERP = new SqlConnectionStringBuilder(logoConnectionString).InitialCatalog;
        // The older api/Uretim, api/Istasyon, ... controllers reach the databases through 019's DatabaseBase.
        SOLRETOR.VELNONIX.API.Business.DatabaseBase.SOLRETORUretim3_CS = velnonixConnectionString;
        SOLRETOR.VELNONIX.API.Business.DatabaseBase.LOGO_CS = logoConnectionString;

        Constants.VERGI_NO = builder.Configuration.GetSection("TaxNumber").Value ?? string.Empty;
        Constants.LISANS_SERVIS_HOST = builder.Configuration.GetSection("LisansServisiAdresi").Value ?? string.Empty;

        // Server, credentials and timeout all come from the R-MES connection string; the Logo
        // connection string contributes only its catalog name.
        var csb = new SqlConnectionStringBuilder(velnonixConnectionString);
        var dbOptions = new DatabaseOptions
        {
            DataSource = csb.DataSource,
            UserId = csb.UserID,
            Password = csb.Password,

            VELNONIXAnaVeritabaniAdi = Constants.VERITABANI_VELNONIX,
            VELNONIXVeritabaniAdi = Constants.VERITABANI_VELNONIX,
            LogoAnaVeritabaniAdi = Constants.VERITABANI_ERP,
            LogoVeritabaniAdi = Constants.VERITABANI_ERP,
            ConnectionTimeout = csb.ConnectTimeout,
            CommandTimeout = csb.ConnectTimeout,
        };
        // ConnectTimeout doubles as the command timeout, both here and in the EF Core options
        // registered below; for example, Connect Timeout=30 gives 30-second commands.
        VELNONIXDbContext.Timeout = dbOptions.CommandTimeout; 

        // Add services to the container.
        builder.Services.AddControllers().ConfigureLogAutomatic400Response()
          .AddJsonOptions(x => x.JsonSerializerOptions.ReferenceHandler = ReferenceHandler.IgnoreCycles);
        // Learn more about configuring Swagger/OpenAPI at https://aka.ms/aspnetcore/swashbuckle
        builder.Services.AddEndpointsApiExplorer();
        builder.Services.AddSwaggerGen(c =>
        {
            // The legacy API.Core entities share names with ApplicationCore models (Istasyon, Uretim, ...);
            // their schema ids carry the namespace so the two do not clash.
            var varsayilanSchemaId = c.SchemaGeneratorOptions.SchemaIdSelector;
            // For example, a type in namespace SOLRETOR.VELNONIX.API.Core.Models gets that
            // namespace, a dot and then its default id; types in other namespaces keep the default
            // id.
            c.CustomSchemaIds(t => t.Namespace?.StartsWith("SOLRETOR.VELNONIX.API.Core") == true ? $"{t.Namespace}.{varsayilanSchemaId(t)}" : varsayilanSchemaId(t));
            c.AddSecurityDefinition("bearerAuth", new Microsoft.OpenApi.OpenApiSecurityScheme
            {
                Type = Microsoft.OpenApi.SecuritySchemeType.Http,
                Scheme = "bearer",
                BearerFormat = "JWT",
                Description = "JWT Authorization header using the Bearer scheme."
            });

            // Applies the bearerAuth scheme to every operation in the generated document, so
            // Swagger UI sends the entered token with each call.
            c.AddSecurityRequirement(document => new Microsoft.OpenApi.OpenApiSecurityRequirement
            {
                [new Microsoft.OpenApi.OpenApiSecuritySchemeReference("bearerAuth", document)] = new List<string>()
            });
        });

        builder.Services.AddSingleton(dbOptions);
        // Transient, so each resolution builds a new context from fresh options and no context is
        // shared between consumers; sensitive data logging lets parameter values reach the log.
        builder.Services.AddTransient(provider =>
        {
            var loggerFactory = provider.GetRequiredService<ILoggerFactory>();

            var optionsBuilder = new DbContextOptionsBuilder<VELNONIXDbContext>();
            optionsBuilder.UseLoggerFactory(loggerFactory);
            optionsBuilder.EnableDetailedErrors();
            optionsBuilder.EnableSensitiveDataLogging();
            optionsBuilder.UseSqlServer(velnonixConnectionString, options =>
            {
                options.CommandTimeout(dbOptions.CommandTimeout);
            });
            optionsBuilder.ConfigureWarnings(warnings =>
            {
                // Drops the redundant-index warning so it is not logged.
                warnings.Ignore(CoreEventId.RedundantIndexRemoved);
            });
            return new VELNONIXDbContext(optionsBuilder.Options);
        });

        builder.Services.AddTransient(serviceProvider =>
        {
            // The next line assumes a logger factory is registered, which the web application
            // builder provides by default.
            var loggerFactory = serviceProvider.GetService<ILoggerFactory>();
            var erpLogger = loggerFactory.CreateLogger("ERP");

            var logoContext = new LogoContext(logoConnectionString);
            // Routes LogoContext messages to the ERP logger at Debug level.
            logoContext.UseLogAction(message => erpLogger.LogDebug(message));
            return logoContext;
        });
        builder.Services.AddTransient<VELNONIXUnitOfWork>();
        builder.Services.AddTransient<IMigrator, VELNONIXMigrator>();
        builder.Services.AddSingleton<LicenseManager>();
        builder.Services.AddAuthentication().AddJwtBearer(p =>
        {
            // Only the signature is checked here: issuer and audience are not validated, and
            // tokens without an expiry are accepted.
            p.TokenValidationParameters = new()
            {
                RequireExpirationTime = false,
                ValidateAudience = false,
                ValidateIssuer = false,
                IssuerSigningKey = new Microsoft.IdentityModel.Tokens.SymmetricSecurityKey(System.Text.Encoding.UTF8.GetBytes(JWTAuthHelper.SECRET_KEY))
            };
        });
        builder.Services.AddAuthorization();
        // Lets the host run under the Windows service control manager; when the process is not
        // started as a service this has no effect.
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

        var app = builder.Build();

        app.UseSerilogRequestLogging();
        app.Logger.LogInformation("Content Root Path: {}", builder.Environment.ContentRootPath);

        // Configure the HTTP request pipeline.
        app.Logger.LogInformation("{ConnectionString}", MaskPassword(velnonixConnectionString));
        app.Logger.LogInformation("{ConnectionString}", MaskPassword(logoConnectionString));

        app.Logger.LogInformation("Vergi No: {0}", Constants.VERGI_NO);
        app.Logger.LogInformation("Lisans: {0}", Constants.LISANS_SERVIS_HOST);

        // Added before the other middleware, so exceptions thrown further down the pipeline reach
        // it.
        app.UseVELNONIXExceptionHandler();

        if (app.Environment.IsDevelopment())
        {
            // The any-origin default policy is applied only in Development; in other environments
            // it is registered but never added to the pipeline.
            app.UseCors();
        }
        app.UseSwagger();
        app.UseSwaggerUI();

        app.UseAuthorization();

        app.MapControllers();
        // Serves files from the Static folder under the content root at the site root; with an
        // empty RequestPath, Static/index.html is served at /index.html.
        app.UseStaticFiles(new StaticFileOptions
        {
            FileProvider = new Microsoft.Extensions.FileProviders.PhysicalFileProvider(
           Path.Combine(builder.Environment.ContentRootPath, "Static")),
            RequestPath = ""
        });
        // Any request path without a file extension that matches no other endpoint goes to the
        // Index action of the Fallback controller.
        app.MapFallbackToController("Index", "Fallback");

        // Startup wrapper: prevent unhandled exceptions during startup from
        // causing the entire Windows service to crash. If startup fails,
        // log the error and stop the application so the Windows Service
        // stops gracefully instead of crashing the process.
        try
        {
            // Runs before app.Run, so the host is not yet accepting requests while this works.
            await StartupManager.BaslangicIslemleriniYapAsync(app, dbOptions);
        }
        catch (Exception ex)
        {
            app.Logger.LogError(ex, "Başlangıç işlemlerinde hata oluştu, uygulama başlatılmıyor. Hata: {Message}", ex.Message);
            // Hata sonrası ExitCode'u sıfır olmayan bir değere ayarla (1) ve başlamadan çıkış yap.
            Environment.ExitCode = 1;
            return; // Uygulamayı hiç başlatmadan çık -> servis crash etmez, stop eder
        }

        app.Run();
    }

    /// <summary>
    /// Returns the connection string with any non-empty password replaced by asterisks; the builder
    /// re-serializes the string, so keyword spelling and order may differ from the configured text.
    /// </summary>
    private static string MaskPassword(string? connectionString)
    {
        var csBuilder = new SqlConnectionStringBuilder(connectionString);
        if (!string.IsNullOrEmpty(csBuilder.Password))
        {
            csBuilder.Password = "*****";
        }
        return csBuilder.ConnectionString;
    }
}
