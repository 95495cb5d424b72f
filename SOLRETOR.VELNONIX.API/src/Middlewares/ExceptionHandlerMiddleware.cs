using Microsoft.AspNetCore.Diagnostics;
using System.Net;

namespace SOLRETOR.VELNONIX.API.Middlewares
{
    public static class ExceptionHandlerMiddleware
    {
        /// <summary>
        /// Only InvalidOperationException is turned into a 400 JSON body; any other exception gets
        /// no body written by this handler, so it ends as a 500.
        /// </summary>
        public static void UseVELNONIXExceptionHandler(this IApplicationBuilder app)
        {
            app.UseExceptionHandler(exceptionHandlerApp =>
            {
                exceptionHandlerApp.Run(async context =>
                {
                    var exceptionHandlerPathFeature = context.Features.Get<IExceptionHandlerFeature>();
                    if (exceptionHandlerPathFeature?.Error is InvalidOperationException ex)
                    {
                        // Clear drops any headers and body already started, so the JSON error
                        // replaces them.
                        context.Response.Clear();
                        context.Response.StatusCode = (int)HttpStatusCode.BadRequest;

                        await context.Response.WriteAsJsonAsync(new
                        {
                            statusCode = 400,
                            title = ex.Message,
                            type = ex.StackTrace
                        });
                    }
                });
            });
        }
    }
}
