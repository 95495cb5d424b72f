/*
 * Replaces the automatic 400 response for invalid models with one that first logs every validation
 * error at Debug level under the "ValidationLogger" category and then calls the factory that was
 * there before, so the status code and response body stay as they were. Chain it on the
 * IMvcBuilder returned by AddControllers.
 */
using Microsoft.AspNetCore.Mvc;

namespace SOLRETOR.VELNONIX.API.Extensions;

public static class ServiceCollectionExtensions
{
    public static IMvcBuilder ConfigureLogAutomatic400Response(this IMvcBuilder mvcBuilder)
    {
        mvcBuilder.Services.Configure<ApiBehaviorOptions>(options =>
        {
            // Captured before the property is replaced; calling
            // options.InvalidModelStateResponseFactory inside the new lambda would call the lambda
            // itself.
            var builtInFactory = options.InvalidModelStateResponseFactory;

            options.InvalidModelStateResponseFactory =
                (context) =>
                {
                    // Resolved from the request's services on each call; the ! assumes logging is
                    // registered.
                    var loggerFactory = context.HttpContext.RequestServices.GetService<ILoggerFactory>()!;
                    var logger = loggerFactory.CreateLogger("ValidationLogger");

                    // With no entries there is nothing to list, so no log is written.
                    if (context.ModelState.Count == 0)
                    {
                        return builtInFactory(context);
                    }

                    // One multi-line message: a header, then each key on its own line followed by
                    // "- " and one line per error.
                    string mesaj = "Model validation error:";
                    foreach (var x in context.ModelState)
                    {
                        mesaj += $"{Environment.NewLine}{x.Key}:";
                        foreach (var hata in x.Value.Errors)
                        {
                            mesaj += $"{Environment.NewLine}- {hata.ErrorMessage}";
                        }
                    }

                    // Debug level, so the message only appears when the logging settings let Debug
                    // through for this category.
                    logger.LogDebug(mesaj);

                    // her türlü 400 durum koduyla döndürecek
                    return builtInFactory(context);
                };
        });

        return mvcBuilder;
    }
}
