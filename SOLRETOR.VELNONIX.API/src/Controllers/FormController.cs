/*
 * Exposes read-only endpoints for FormTuru and FormTanimi records. Each action builds a new
 * database object from the caller's Database claim and returns its list, so nothing is kept
 * between requests.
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
    public class FormController : ControllerBase
    {

        [HttpGet("FormTuru")]
        public IEnumerable<FormTuru> GetFormTuru()
        {
            var database = new FormTuruDatabase(this.Veritabani());

            return database.ToList();
        }

        [HttpGet("FormTuru/{id}/FormTanimi")]
        public IEnumerable<FormTanimi> GetFormTuruneTanimliFormlar(int id)
        {
            var database = new FormTanimiDatabase(this.Veritabani());

            // The route id goes straight to Where; for example, FormTuru/3/FormTanimi calls
            // Where(3).
            return database.Where(id);
        }

        [HttpGet("FormTanimi")]
        public IEnumerable<FormTanimi> GetFormTanimlari()
        {
            var database = new FormTanimiDatabase(this.Veritabani());
            return database.ToList();
        }
    }
}
