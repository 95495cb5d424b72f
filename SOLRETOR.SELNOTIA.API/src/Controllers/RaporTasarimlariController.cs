/*
 * Lists the RaporTasarimi records of one RaporTasarimiTuru, bound from the route segment. Unlike
 * the other controllers, it passes no firm, period or user from the claims.
 */
using Microsoft.AspNetCore.Mvc;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure;

namespace SOLRETOR.SELNOTIA.API.Controllers;

public class RaporTasarimlariController : SELNOTIAControllerBase
{
    private readonly SELNOTIAUnitOfWork _selnotia;

    public RaporTasarimlariController(SELNOTIAUnitOfWork selnotia)
    {
        _selnotia = selnotia;
    }

    [HttpGet("Turler/{tur}")]
    public List<RaporTasarimi> RaporTasarimi(RaporTasarimiTuru tur) => _selnotia.RaporTasarimiDb.TurIleBul(tur);
}
