/*
 * Hosted background service that does no work and only wakes every two seconds until the host
 * stops it.
 */
using Microsoft.Extensions.Hosting;
using SOLRETOR.SELNOTIA.API.Utils;
using Serilog;

namespace SOLRETOR.SELNOTIA.API
{
    public class Worker : BackgroundService
    {
        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            while (!stoppingToken.IsCancellationRequested)
            {
                // The delay is not given the token, so stopping can wait up to two seconds.
                await Task.Delay(2000);
            }
        }
    }
}
