/*
 * Serves GET api/Operasyon/Hareket, binding OperasyonHareketiParametreleri from the query string
 * and returning the matching OperasyonHareketi rows from a database opened on the caller's
 * Database claim.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.VELNONIX.API.Business;
using SOLRETOR.VELNONIX.API.Core.Entity;

namespace SOLRETOR.VELNONIX.API;

[Authorize]
[ApiController]
[Route("api/Operasyon/Hareket")]
public class OperasyonHareketiController : ControllerBase
{
    [HttpGet]
    public IEnumerable<OperasyonHareketi> Get([FromQuery] OperasyonHareketiParametreleri parametreler)
    {
        var database = new OperasyonHareketiDatabase(this.Veritabani());
        return database.OperasyonHareketleri(parametreler);
    }
}
