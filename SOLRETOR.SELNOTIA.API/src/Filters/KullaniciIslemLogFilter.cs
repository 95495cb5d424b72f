/*
 * Records one user-activity row for each successful call to a controller action that carries
 * KullaniciIslemAttribute, and leaves actions without the attribute untouched. Before the action
 * runs, it rejects callers who are not authenticated or who lack an integer NameIdentifier claim,
 * and it collects the user's ERP database, firm and period. After the action, it skips the record
 * if an exception escaped or the result status is outside 2xx. An action can feed a source id and
 * a description into the record through HttpContext.Items under the two key constants, and the row
 * is saved through a unit of work resolved from a new DI scope.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.Infrastructure;
using SOLRETOR.SELNOTIA.ApplicationCore.Attributes;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;
using SOLRETOR.SELNOTIA.API.Utils;
using System.Security.Claims;

namespace SOLRETOR.SELNOTIA.API.Filters
{
    public class KullaniciIslemLogFilter : IAsyncActionFilter
    {
        /// <summary>
        /// Items key under which an action may store an int source id, such as a newly created
        /// record's id. It is read only when the action has no int "id" argument and the result
        /// status is 2xx.
        /// </summary>
        public const string KullaniciIslemKaynakId = "KullaniciIslemKaynakId";
        /// <summary>
        /// Items key for a string description; a missing or non-string value is logged as empty
        /// text.
        /// </summary>
        public const string KullaniciIslemAciklama = "KullaniciIslemAciklama";

        private readonly IServiceProvider _serviceProvider;

        public KullaniciIslemLogFilter(IServiceProvider serviceProvider)
        {
            _serviceProvider = serviceProvider;
        }

        public async Task OnActionExecutionAsync(ActionExecutingContext context, ActionExecutionDelegate next)
        {
            if (context.ActionDescriptor is not Microsoft.AspNetCore.Mvc.Controllers.ControllerActionDescriptor actionDescriptor)
            {
                await next.Invoke();
                return;
            }

            var islemAttribute = actionDescriptor.MethodInfo
                .GetCustomAttributes(typeof(KullaniciIslemAttribute), inherit: true)
                .FirstOrDefault() as KullaniciIslemAttribute;

            if (islemAttribute is null)
            {
                await next.Invoke();
                return;
            }

            if (context.HttpContext.User.Identity?.IsAuthenticated != true)
            {
                // Setting Result without calling next short-circuits the pipeline, so the action
                // never runs and no row is written.
                context.Result = new UnauthorizedObjectResult(new
                {
                    statusCode = 401,
                    message = "Kullanıcı işlem türü belirtilmiş işlemler için giriş yapılmış olma zorunluluğu vardır"
                });
                return;
            }

            var nameIdentifier = context.HttpContext.User.FindFirst(ClaimTypes.NameIdentifier);
            if (nameIdentifier is null || !int.TryParse(nameIdentifier.Value, out var kullaniciId))
            {
                context.Result = new UnauthorizedObjectResult(new
                {
                    statusCode = 401,
                    message = "Kullanıcı işlem kaydı sırasında kullanıcı referans bilgisi bulunamadı"
                });
                return;
            }

            // The ERP database comes from the cached user list, matched by the id parsed from the
            // NameIdentifier claim.
            var erpVeritabani = SELNOTIACacheManager.Kullanicilar.First(x => x.Id == kullaniciId).ERPVeritabani;
            var firmaNo = short.Parse(context.HttpContext.User.FindFirst("firm").Value);
            var donemNo = short.Parse(context.HttpContext.User.FindFirst("period").Value);

            int? kaynakId = null;

            // An int action argument named "id" takes precedence over anything placed in Items; an
            // "id" of another type, such as string or long, is ignored here.
            if (context.ActionArguments.TryGetValue("id", out var idArgument) && idArgument is int id)
            {
                kaynakId = id;
            }

            // Everything above is captured before next, and the Items values the action sets are
            // read afterwards from the same HttpContext.
            var executedContext = await next();

            // An exception that escaped the action means no row, even if a later filter marked it
            // handled.
            if (executedContext.Exception is not null)
            {
                return;
            }

            // A null Result skips both the status check and the Items source-id lookup, yet a row
            // is still written.
            if (executedContext.Result is not null)
            {
                var statusCode = GetStatusCode(executedContext.Result);

                // Example: 200 and 204 are logged, while 302, 400 and 500 are not.
                if (statusCode < 200 || statusCode >= 300)
                {
                    return;
                }

                if (!kaynakId.HasValue && context.HttpContext.Items.TryGetValue(KullaniciIslemKaynakId, out var createdSourceObject) && createdSourceObject is int createdSourceId)
                {
                    kaynakId = createdSourceId;
                }
            }

            context.HttpContext.Items.TryGetValue(KullaniciIslemAciklama, out var aciklamaObject);
            var aciklama = aciklamaObject as string ?? string.Empty;

            // The scope, and the unit of work resolved from it, are disposed when the method
            // returns, after SaveChangesAsync completes.
            using var scope = _serviceProvider.CreateScope();
            var uow = scope.ServiceProvider.GetRequiredService<SELNOTIAUnitOfWork>();

            var log = new KullaniciLog
            {
                ERPVeritabani = erpVeritabani,
                FirmaNo = firmaNo,
                DonemNo = donemNo,
                KullaniciId = kullaniciId,
                Endpoint = $"{actionDescriptor.ControllerName}/{actionDescriptor.ActionName}",
                HttpMetod = context.HttpContext.Request.Method,
                Islem = islemAttribute.IslemTuru,
                KaynakId = kaynakId,
                Aciklama = aciklama,
                IpAdresi = context.HttpContext.Connection.RemoteIpAddress?.ToString() ?? string.Empty,
                UserAgent = context.HttpContext.Request.Headers.UserAgent.ToString(),
                Tarih = DateTime.Now
            };

            // Passes the three free-text fields through Truncate with limits of 255, 255 and 512
            // before saving.
            log.Aciklama = log.Aciklama.Truncate(255);
            log.Endpoint = log.Endpoint.Truncate(255);
            log.UserAgent = log.UserAgent.Truncate(512);

            uow.KullaniciLogDb.Ekle(log);
            await uow.SaveChangesAsync();
        }

        /// <summary>
        /// Maps an action result to the status code used for the 2xx test. A result that exposes no
        /// status, or whose StatusCode is null, counts as 200, so a plain ObjectResult or
        /// JsonResult without an explicit code is treated as success.
        /// </summary>
        private static int GetStatusCode(object result)
        {
            if (result is IStatusCodeActionResult statusCodeResult)
            {
                return statusCodeResult.StatusCode ?? StatusCodes.Status200OK;
            }

            if (result is ObjectResult objectResult)
            {
                return objectResult.StatusCode ?? StatusCodes.Status200OK;
            }

            return StatusCodes.Status200OK;
        }
    }
}
