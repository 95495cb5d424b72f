/*
 * Serves one authorized GET endpoint that returns LOGOCari records for a firma number, passing the
 * route value and the query-bound LOGOCariParametre to a LOGOCariDatabase opened on the caller's
 * Database claim.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.VELNONIX.API.Business;
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.RequestParameters;

namespace SOLRETOR.VELNONIX.API.Controllers
{
    [Authorize]
    [ApiController]
    [Route("api/[controller]")]
    public class CariController : ControllerBase
    {
        [HttpGet("Firma/{firmaNo}")]
        public List<LOGOCari> Get(int firmaNo, [FromQuery] LOGOCariParametre parametre)
        {
            LOGOCariDatabase database = new LOGOCariDatabase(this.Veritabani());

            return database.ToList(firmaNo, parametre);
        }
    }
}
