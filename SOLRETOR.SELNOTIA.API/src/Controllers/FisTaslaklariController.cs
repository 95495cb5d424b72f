/*
 * Exposes slip drafts through the draft service. The list is scoped by the caller's ERP database,
 * firm, period, user and the running API version. Lookup and deletion pass the caller's user Id
 * along with the draft Id.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.API.Utils;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.API.Controllers
{
    public class FisTaslaklariController : SELNOTIAControllerBase
    {
        private readonly SELNOTIAUnitOfWork _selnotia;

        public FisTaslaklariController(SELNOTIAUnitOfWork selnotia)
        {
            _selnotia = selnotia;
        }

        [HttpGet]
        public List<FisTaslagi> Get()
        {
            // The API version is passed to the service as well as the database, firm, period and
            // user scope.
            return _selnotia.ServiceContext.FisTaslagiService.Listele(ERPVeritabani, FirmaNo, DonemNo, KullaniciId, VersionInfo.GetAPIVersion());
        }

        [HttpGet("{id}")]
        public FisTaslagi IdIleBul(int id)
        {
            return _selnotia.ServiceContext.FisTaslagiService.Bul(id, KullaniciId);
        }

        [HttpDelete("{id}")]
        public ActionResult Sil(int id)
        {
            // Ok is returned once the service call completes, and no body is sent.
            _selnotia.ServiceContext.FisTaslagiService.Sil(id, KullaniciId);
            return Ok();
        }
    }
}
