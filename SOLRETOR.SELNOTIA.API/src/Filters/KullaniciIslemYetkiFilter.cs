/*
 * Authorization filter for controller actions that carry KullaniciIslemAttribute and are not
 * marked AllowAnonymous on the method; it admits only authenticated users whose integer
 * NameIdentifier has the attribute's operation type granted in SELNOTIACacheManager. Failures
 * short-circuit the request: a missing login or user id returns 401, and a missing permission
 * returns 403 with a body holding YETKI_YOK, the operation's display name and its enum name.
 * Authorization filters run before action filters, so a denied call reaches neither the action nor
 * KullaniciIslemLogFilter.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Attributes;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;
using SOLRETOR.SELNOTIA.API.Utils;
using System.Security.Claims;

namespace SOLRETOR.SELNOTIA.API.Filters
{
    public class KullaniciIslemYetkiFilter : IAsyncAuthorizationFilter
    {
        /// <summary>
        /// Returned as the code field of every 403 body this filter produces.
        /// </summary>
        public const string YetkiHatasiKodu = "YETKI_YOK";

        public Task OnAuthorizationAsync(AuthorizationFilterContext context)
        {
            if (context.ActionDescriptor is not Microsoft.AspNetCore.Mvc.Controllers.ControllerActionDescriptor actionDescriptor)
            {
                return Task.CompletedTask;
            }

            // Only the action method's own attributes are checked, and inherit covers overridden
            // base methods; AllowAnonymous placed on the controller class is not seen here.
            var allowAnonymous = actionDescriptor.MethodInfo
                .GetCustomAttributes(typeof(AllowAnonymousAttribute), inherit: true)
                .Any();

            if (allowAnonymous)
            {
                return Task.CompletedTask;
            }

            var islemAttribute = actionDescriptor.MethodInfo
                .GetCustomAttributes(typeof(KullaniciIslemAttribute), inherit: true)
                .FirstOrDefault() as KullaniciIslemAttribute;

            if (islemAttribute is null)
            {
                return Task.CompletedTask;
            }

            if (context.HttpContext.User.Identity?.IsAuthenticated != true)
            {
                context.Result = new UnauthorizedObjectResult(new
                {
                    statusCode = 401,
                    message = "Kullanıcı işlem türü belirtilmiş işlemler için giriş yapılmış olma zorunluluğu vardır"
                });
                return Task.CompletedTask;
            }

            var nameIdentifier = context.HttpContext.User.FindFirst(ClaimTypes.NameIdentifier);
            if (nameIdentifier is null || !int.TryParse(nameIdentifier.Value, out var kullaniciId))
            {
                context.Result = new UnauthorizedObjectResult(new
                {
                    statusCode = 401,
                    message = "Kullanıcı yetki kontrolü sırasında kullanıcı referans bilgisi bulunamadı"
                });
                return Task.CompletedTask;
            }

            // Returning without setting Result lets the request go on to the action.
            if (SELNOTIACacheManager.YetkisiVarMi(kullaniciId, islemAttribute.IslemTuru))
            {
                return Task.CompletedTask;
            }

            var islemAdi = KullaniciIslemHelper.AdAl(islemAttribute.IslemTuru);
            // The explicit StatusCode initializer sets the HTTP status, while the anonymous
            // statusCode field only repeats 403 inside the JSON body.
            context.Result = new ObjectResult(new
            {
                statusCode = StatusCodes.Status403Forbidden,
                message = $"Bu işlem için yetkiniz bulunmuyor: {islemAdi}",
                code = YetkiHatasiKodu,
                islemTuru = islemAttribute.IslemTuru.ToString()
            })
            {
                StatusCode = StatusCodes.Status403Forbidden
            };

            return Task.CompletedTask;
        }
    }
}
