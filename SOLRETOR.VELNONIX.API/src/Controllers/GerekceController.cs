/*
 * Lists Gerekce records through a GerekceDatabase opened on the caller's Database claim. With no
 * route segment it returns all of them; with a segment it returns those for one GerekceIslem
 * value. A segment that does not convert to the enum fails model binding.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.VELNONIX.API.Business;
using SOLRETOR.VELNONIX.API.Core.Entity;

namespace SOLRETOR.VELNONIX.API.Controllers
{
    [Authorize]
    [ApiController]
    [Route("api/[controller]")]
    public class GerekceController : ControllerBase
    {
        [HttpGet]
        public IEnumerable<Gerekce> Get()
        {
            var database = new GerekceDatabase(this.Veritabani());
            return database.ToList();
        }

        [HttpGet("{islem}")]
        public IEnumerable<Gerekce> Get(GerekceIslem islem)
        {
            var database = new GerekceDatabase(this.Veritabani());
            return database.ToList(islem);
        }
    }
}
