/*
 * Returns KontrolSevkViewModel rows prepared for an Uretim id, filtered by tur, and saves a posted
 * list of KontrolSevk rows in one Ekle call. Both actions use a KontrolSevkDatabase opened on the
 * caller's Database claim.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http.HttpResults;
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.VELNONIX.API.Business;
using SOLRETOR.VELNONIX.API.Core.Entity;
using SOLRETOR.VELNONIX.API.Core.Models;


namespace SOLRETOR.VELNONIX.API.Controllers
{
    [Authorize]
    [ApiController]
    [Route("api/[controller]")]
    public class KontrolSevkController : ControllerBase
    {

        [HttpGet("Uretim/Olustur/{uretimId}")]
        public IEnumerable<KontrolSevkViewModel> UretimKontrolSevkAl(int uretimId, [FromQuery] KontrolSevkOlusturmaTuru tur = KontrolSevkOlusturmaTuru.Tumu)
        {
            // Negative ids throw; zero and above are passed on, with tur defaulting to Tumu when
            // the query omits it.
            if (uretimId < 0) throw new ArgumentOutOfRangeException(nameof(uretimId));

            var database = new KontrolSevkDatabase(this.Veritabani());
            var liste = database.UretimIleSevkBilgileriAl(uretimId, tur);

            return liste;
        }

        [HttpPost]
        public IActionResult Create([FromBody] List<KontrolSevk> liste)
        {
            try
            {
                var database = new KontrolSevkDatabase(this.Veritabani());
                database.Ekle(liste);

                return Ok();
            }
            catch
            {
                // Any exception from Ekle becomes a bare 500, with no body and no log entry.
                return StatusCode(500);
            }

        }
    }
}
