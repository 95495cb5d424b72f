/*
 * Adds a middleware that writes one line to a dedicated rolling file for each request whose path
 * starts with /api/, compared in any letter case. The line holds the caller's NameIdentifier,
 * platform, firm and period claims, plus the HTTP method, path and query string. The request body
 * is appended only when logRequestBody is true and the path is not under /api/sistem/giris. The
 * line is written before the rest of the pipeline runs, so the response status and duration are
 * not recorded.
 */
using Microsoft.AspNetCore.Builder;
using Serilog;
using Serilog.Events;
using System.Security.Claims;
using System.Text;

namespace SOLRETOR.SELNOTIA.API.Middlewares
{
    public static class RequestLoggingMiddleware
    {
        public static void UseSELNOTIARequestLogging(this IApplicationBuilder app, bool logRequestBody = false)
        {
            // Built once at registration and shared by every request; it is separate from the
            // static Serilog Log.
            var logger = CreateLogger();

            app.Use(async (context, next) =>
            {
                var path = context.Request.Path.ToString();

                if (path.ToLowerInvariant().StartsWith("/api/"))
                {
                    // Claims are present only if authentication ran earlier in the pipeline;
                    // absent claims print as empty text, e.g. "[User Id: -. :]".
                    var userId =
                        context.User.Claims
                            .FirstOrDefault(x => x.Type == ClaimTypes.NameIdentifier)
                            ?.Value;

                    var platform =
                        context.User.Claims
                            .FirstOrDefault(x => x.Type == "platform")
                            ?.Value;

                    var firm =
                        context.User.Claims
                            .FirstOrDefault(x => x.Type == "firm")
                            ?.Value;

                    var period =
                        context.User.Claims
                            .FirstOrDefault(x => x.Type == "period")
                            ?.Value;

                    var method =
                        context.Request.Method;

                    var queryString =
                            context.Request.QueryString.Value;

                    var message =
                        $"[User Id: {userId}-{platform}. {firm}:{period}] path: [{method}] {path}. Query: {queryString}";

                    if (logRequestBody && CanLogRequestBody(path))
                    {
                        var requestBody = await ReadRequestBodyAsync(context);

                        if (!string.IsNullOrWhiteSpace(requestBody))
                        {
                            message += Environment.NewLine
                                     + "    Body: "
                                     + requestBody;
                        }
                    }

                    logger.Information(message);
                }

                await next.Invoke();
            });
        }
        private static bool CanLogRequestBody(string path)
        {
            // This is a prefix match, so every path beginning with /api/sistem/giris, including
            // longer siblings, is excluded.
            path = path.ToLowerInvariant();

            if (path.StartsWith("/api/sistem/giris"))
                return false;

            return true;
        }

        private static async Task<string> ReadRequestBodyAsync(HttpContext context)
        {
            // EnableBuffering makes the body seekable. Resetting Position to 0 before and after
            // reading lets later stages, such as model binding, read the body again from the
            // start.
            context.Request.EnableBuffering();
            context.Request.Body.Position = 0;

            // leaveOpen keeps the request stream open when the reader is disposed, and a
            // bufferSize of -1 selects the default buffer size.
            using var reader = new StreamReader(
                context.Request.Body,
                Encoding.UTF8,
                detectEncodingFromByteOrderMarks: true,
                bufferSize: -1,
                leaveOpen: true);

            var body = await reader.ReadToEndAsync();

            context.Request.Body.Position = 0;

            return body;
        }

        private static Serilog.Core.Logger CreateLogger()
        {
            // Writes every level to Logs/Requests/Log.txt, relative to the working directory. It
            // starts a new file at 10 MB (10 * 1024 * 1024 bytes), keeps at most 10 files and does
            // no time-based rolling.
            return new LoggerConfiguration()
                .WriteTo.File(
                    path: "Logs/Requests/Log.txt",
                    restrictedToMinimumLevel: LogEventLevel.Verbose,
                    outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}",
                    rollingInterval: RollingInterval.Infinite,
                    fileSizeLimitBytes: 10 * 1024 * 1024,
                    rollOnFileSizeLimit: true,
                    retainedFileCountLimit: 10
                )
                .CreateLogger();
        }
    }

}
