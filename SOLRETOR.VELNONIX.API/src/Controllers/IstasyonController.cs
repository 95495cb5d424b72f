/*
 * Serves queries about Istasyon records and their operations, plus one update on an operation.
 * Every action opens IstasyonDatabase or ParcaliUretimDatabase on the caller's Database claim. The
 * Get and IstasyonOperasyonlari queries also pass the caller's user id from KullaniciId; the
 * pending-list, Sevk and SurecDevamOnay actions do not.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.VELNONIX.API.Business;
using SOLRETOR.VELNONIX.API.Core.Entity;
using System.ComponentModel.DataAnnotations;

namespace SOLRETOR.VELNONIX.API.Controllers
{
    [Authorize]
    [Route("api/[controller]")]
    [ApiController]
    public class IstasyonController : ControllerBase
    {
        [HttpGet]
        public ActionResult<IEnumerable<Istasyon>> Get([FromQuery] int? firmaNo, [FromQuery] string? cariKod, [FromQuery] int? projeId, [FromQuery] int? uretimId)
        {
            var database = new IstasyonDatabase(this.Veritabani());
            // Every filter is optional, and absent query values reach the database as null.
            return database.Istasyonlar(this.KullaniciId(), firmaNo, cariKod, projeId, uretimId);
        }

        [HttpGet("{id}/Operasyon")]
        public ActionResult<IEnumerable<IstasyonOperasyonu>> IstasyonOperasyonlari([FromRoute] int id,
                                                                                   [FromQuery][Required] int firmaNo,
                                                                                   [FromQuery] int? uretimId,
                                                                                   [FromQuery] int? projeId,
                                                                                   [FromQuery] string? cariKod,
                                                                                   [FromQuery] OperasyonDurumuFlag? durumlar)
        {
            // firmaNo is limited to 0–999; for example, 1000 or -1 returns 400 before the database
            // is touched.
            if (firmaNo < 0 || firmaNo > 999)
                return BadRequest();

            var database = new IstasyonDatabase(this.Veritabani());
            return database.IstasyonOperasyonlari(this.KullaniciId(), firmaNo, id, uretimId, projeId, cariKod, durumlar);
        }

        /// <summary>
        /// Both urtroyId and deger come from the route and are passed unchanged, with no range
        /// check.
        /// </summary>
        [HttpPatch("Operasyon/{urtroyId}/SurecDevamOnay/{deger}")]
        public ActionResult SurecDevamOnayDegistir(int urtroyId, int deger)
        {
            var database = new IstasyonDatabase(this.Veritabani());
            database.IsEmriSurecDevamOnayDegistir(urtroyId, deger);

            // Responds with {"basarili":true} whenever the database call returns; an exception
            // from it propagates instead.
            return new JsonResult(new { basarili = true });
        }

        [HttpGet("{id}/Operasyon/SureciBekleyenler")]
        public ActionResult<IEnumerable<IstasyonSiradaBekleyenIsEmri>> SiradaBekleyenIsEmri([FromRoute] int id,
                                                                                            [FromQuery][Required] int firmaNo,
                                                                                            [FromQuery] int? projeId,
                                                                                            [FromQuery] string? cariKod)
        {
            var database = new IstasyonDatabase(this.Veritabani());
            // Unlike IstasyonOperasyonlari, this query receives no uretimId, durumlar or user id,
            // and firmaNo is not range-checked.
            return database.OncekiOperasyonuBekleyenOperasyonlar(firmaNo, id, projeId, cariKod);
        }

        [HttpGet("Operasyon/{urtroyId}/Sevk")]
        public ActionResult<IEnumerable<ParcaliUretim>> IstasyonOperasyonSevkler(int urtroyId)
        {
            var database = new ParcaliUretimDatabase(this.Veritabani());
            // Looks up ParcaliUretim rows by the operation's urtroyId, using ParcaliUretimDatabase
            // rather than IstasyonDatabase.
            return database.UrtroyIdIleBul(urtroyId);
        }
    }
}
