using Microsoft.AspNetCore.Mvc;

namespace SOLRETOR.VELNONIX.API.Controllers
{
    /// <summary>
    /// Target of MapFallbackToController("Index", "Fallback"): routes no controller matches get the
    /// web UI page from Static/.
    /// </summary>
    [ApiController]
    [Route("[controller]")]
    public class FallbackController : ControllerBase
    {
        private readonly string _contentRootPath;

        public FallbackController(IHostEnvironment environment)
        {
            _contentRootPath = environment.ContentRootPath;
        }

        [HttpGet]
        public FileResult Index()
        {
            // Every unmatched GET falls back to the same static page.
            var pageIndex = Path.Combine(_contentRootPath, "Static", "index.html");
            return PhysicalFile(pageIndex, "text/html");
        }
    }
}
