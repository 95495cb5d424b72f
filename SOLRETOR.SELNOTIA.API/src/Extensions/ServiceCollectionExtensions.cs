/*
 * Provides two startup registration helpers. The first wraps ASP.NET Core's automatic 400 response
 * for invalid models: each model-state key's errors are logged at debug level, then the built-in
 * response is returned unchanged. The second registers Swagger generation with a bearer JWT scheme
 * required document-wide, three schema filters and a schema id function. That function drops known
 * namespaces, shortens others to a prefix and flattens generic types into readable names.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.API.Swagger;
using Swashbuckle.AspNetCore.SwaggerGen;
using System.Collections.Concurrent;
using Microsoft.OpenApi;

namespace SOLRETOR.SELNOTIA.API.Extensions;

public static class ServiceCollectionExtensions
{
    public static IMvcBuilder ConfigureLogAutomatic400Response(this IMvcBuilder mvcBuilder)
    {
        mvcBuilder.Services.Configure<ApiBehaviorOptions>(options =>
        {
            // The existing factory is captured before it is replaced so the new one can delegate
            // to it. Reading options.InvalidModelStateResponseFactory inside the lambda instead
            // would make it call itself.
            var builtInFactory = options.InvalidModelStateResponseFactory;

            options.InvalidModelStateResponseFactory =
                (context) =>
                {
                    // The logger is resolved per request from the request's services. The
                    // null-forgiving operator means that, with no logger factory registered, the
                    // CreateLogger call fails with a NullReferenceException.
                    var loggerFactory = context.HttpContext.RequestServices.GetService<ILoggerFactory>()!;
                    var logger = loggerFactory.CreateLogger("ValidationLogger");

                    // With no model-state entries there is nothing to log, so the built-in
                    // response is returned at once.
                    if(context.ModelState.Count == 0)
                    {
                        return builtInFactory(context);
                    }

                    // Each key goes on its own line, followed by one "- " line per error. Example:
                    // "Model validation error:", then "Ad:", then "- The Ad field is required.".
                    string mesaj = "Model validation error:";
                    foreach(var x in context.ModelState)
                    {
                        mesaj += $"{Environment.NewLine}{x.Key}:";
                        foreach(var hata in x.Value.Errors)
                        {
                            mesaj += $"{Environment.NewLine}- {hata.ErrorMessage}";
                        }
                    }

                    logger.LogDebug(mesaj);

                    // her türlü 400 durum koduyla döndürecek
                    return builtInFactory(context);
                };
        });

        return mvcBuilder;
    }

    public static IServiceCollection AddCustomSwaggerGen(this IServiceCollection services)
    {
        services.AddEndpointsApiExplorer();

        services.AddSwaggerGen(c =>
        {
            c.AddSecurityDefinition("bearerAuth", new OpenApiSecurityScheme
            {
                Type = SecuritySchemeType.Http,
                Scheme = "bearer",
                BearerFormat = "JWT",
                Description = "JWT Authorization header using the Bearer scheme."
            });

            // The reference names "bearerAuth", so it must match the definition above. HTTP bearer
            // schemes take no scopes, hence the empty list.
            c.AddSecurityRequirement(document => new OpenApiSecurityRequirement
            {
                    [new OpenApiSecuritySchemeReference("bearerAuth", document)] = []
            });

            // tekrarlayan nesnelerin schemaId'sini özelleştiriyoruz
            c.CustomSchemaIds(GetSchemaId);
            c.SupportNonNullableReferenceTypes();
            c.UseAllOfToExtendReferenceSchemas();
            c.SchemaFilter<EnumSchemaFilter>();
            c.SchemaFilter<RequireNonNullablePropertiesSchemaFilter>();
            c.SchemaFilter<RequireArrayPropertiesSchemaFilter>();
        });

        return services;
    }

    private static string GetSchemaId(Type t)
    {
        // A constructed generic becomes "NameOfArg1AndArg2". The definition's id is computed
        // recursively and cut at the backtick, and each argument's id loses its dots. Example:
        // List<int> gives "System.Collections.Generic.ListOfInt32", because List`1 matches no
        // prefix and Int32 sits in System.
        if (t.IsConstructedGenericType)
        {
            var tName = GetSchemaId(t.GetGenericTypeDefinition());
            tName = tName.Substring(0, tName.IndexOf('`'));
            var parameters = t
                .GetGenericArguments()
                .Select(x => GetSchemaId(x).Replace(".", string.Empty));

            return $"{tName}Of{string.Join("And", parameters)}";
        }

        // sistem nesneleri için bu adımı atlıyoruz. 
        // örnek: System.Stream, System.Void gibi nesneler bizim için önemli değil.
        if (t.Namespace == "System")
        {
            return t.Name;
        }

        // FullName is null for generic type parameters, and Name is used then.
        string schemaId = t.FullName ?? t.Name;

        // tam sınıf path'ine gerek duymadığımız parçaları yok sayıyoruz
        schemaId = schemaId.Replace("SOLRETOR.SELNOTIA.ApplicationCore.Configuration.", string.Empty);
        schemaId = schemaId.Replace("SOLRETOR.SELNOTIA.ApplicationCore.DTO.", string.Empty);
        schemaId = schemaId.Replace("SOLRETOR.SELNOTIA.ApplicationCore.Filters.", string.Empty);
        schemaId = schemaId.Replace("SOLRETOR.SELNOTIA.ApplicationCore.Models.", string.Empty);
        schemaId = schemaId.Replace("SOLRETOR.SELNOTIA.ApplicationCore.Views.", string.Empty);
        schemaId = schemaId.Replace("SOLRETOR.SELNOTIA.API.Models.", string.Empty);

        // tam sınıf path'ını namespace bazlı 3 harfe indirgeyerek en sade hale getiriyoruz
        schemaId = schemaId.Replace("SOLRETOR.VELNONIX.ApplicationCore.DTO.", "VELNONIX.");
        // VELNONIX types keep a short "VELNONIX." prefix, while SELNOTIA namespaces are removed
        // entirely. Two types with the same name from the two projects therefore still get
        // different ids.
        schemaId = schemaId.Replace("SOLRETOR.VELNONIX.ApplicationCore.Filters.", "VELNONIX.");
        schemaId = schemaId.Replace("SOLRETOR.VELNONIX.ApplicationCore.Models.", "VELNONIX.");
        schemaId = schemaId.Replace("SOLRETOR.VELNONIX.ApplicationCore.Views.", "VELNONIX.");

        // Logo namespaces collapse to "ERP."; for example, SOLRETOR.Logo.Models.LG_FFF_CLCARD
        // becomes ERP.LG_FFF_CLCARD. A type outside every listed namespace keeps its full name.
        schemaId = schemaId.Replace("SOLRETOR.Logo.Filters.", "ERP.");
        schemaId = schemaId.Replace("SOLRETOR.Logo.Models.", "ERP.");
        schemaId = schemaId.Replace("SOLRETOR.Logo.Views.", "ERP.");

        return schemaId;
    }
}
