/*
 * Answers GET on the root with fixed text; unlike the other controllers, it has no [Authorize]
 * attribute.
 */
using Microsoft.AspNetCore.Mvc;

namespace SOLRETOR.VELNONIX.API;

[Route("/")]
[ApiController]
public class IndexController : ControllerBase
{
    [HttpGet]
    public string Index()
    {
        return "R-MES Web API is working!";
    }
}
