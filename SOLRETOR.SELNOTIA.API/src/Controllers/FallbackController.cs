/*
 * Answers GET on its controller route with index.html from the Static folder under the host's
 * content root.
 */
using Microsoft.AspNetCore.Mvc;

namespace SOLRETOR.SELNOTIA.API.Controllers
{
    [ApiController]
    [Route("[controller]")]
    public class FallbackController : ControllerBase
    {
        private readonly string _contentRootPath;

        public FallbackController(IHostEnvironment environment)
        {
            // The content root is read once, when the controller is constructed.
            _contentRootPath = environment.ContentRootPath;
        }

        [HttpGet]
        public FileResult Index()
        {
            var pageIndex = Path.Combine(_contentRootPath, "Static", "index.html");
            return PhysicalFile(pageIndex, "text/html");
        }
    }
}
