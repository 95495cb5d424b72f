/*
 * Registers an exception-handling branch that logs an unhandled InvalidOperationException to the
 * static Serilog logger and turns it into a 400 JSON response with statusCode, title (the
 * exception message) and type. For any other exception type this handler writes nothing, so the
 * response stays as the ASP.NET Core exception handler middleware prepared it.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Diagnostics;
using Serilog;
using Serilog.Events;
using Serilog.Sinks.File;
using System.Net;

namespace SOLRETOR.SELNOTIA.API.Middlewares
{
    public static class ExceptionHandlerMiddleware
    {
        public static void UseRDSYExceptionHandler(this IApplicationBuilder app)
        {
            app.UseExceptionHandler(exceptionHandlerApp =>
            {
                exceptionHandlerApp.Run(async context =>
                {
                    var exceptionHandlerPathFeature = context.Features.Get<IExceptionHandlerFeature>();
                    if (exceptionHandlerPathFeature?.Error is InvalidOperationException ex)
                    {
                        // Clear discards any headers and body written before the exception, so the
                        // JSON below is the whole response.
                        context.Response.Clear();
                        context.Response.StatusCode = (int)HttpStatusCode.BadRequest;
                        Log.Error(ex, "Request failed with InvalidOperationException");

                        await context.Response.WriteAsJsonAsync(new
                        {
                            statusCode = 400,
                            title = ex.Message,
                            type = nameof(HttpStatusCode.BadRequest)
                        });
                    }
                });
            });
        }
    }

}
