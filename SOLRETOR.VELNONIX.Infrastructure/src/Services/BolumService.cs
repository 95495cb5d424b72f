/*
 * BolumService declares only a constructor, which stores the shared unit of work and creates a
 * typed logger; it has no other members.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore;

namespace SOLRETOR.VELNONIX.Infrastructure.Services
{
    public class BolumService
    {
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<BolumService> _logger;

        public BolumService(VELNONIXUnitOfWork velnonix, ILoggerFactory loggerFactory)
        {
            _velnonix = velnonix;
            _logger = loggerFactory.CreateLogger<BolumService>();
        }

    }
}
