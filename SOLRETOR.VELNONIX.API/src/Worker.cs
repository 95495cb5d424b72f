/*
 * Runs as a hosted background loop that delivers pending webhooks every five seconds. Each pass
 * asks the injected unit of work for undelivered webhook tasks, passing a six-hour span. It sends
 * each task's payload as a UTF-8 JSON request to its webhook's URL and method. It stores the
 * request and response text on the task, marks it delivered, and saves it through a fresh unit of
 * work with retries.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;
using SOLRETOR.VELNONIX.Infrastructure;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Extensions.Hosting;
using System.Threading;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Net.Http;

namespace SOLRETOR.VELNONIX.API
{
    public class Worker : BackgroundService
    {
        private readonly IServiceProvider _services;
        private readonly VELNONIXUnitOfWork _velnonix;
        private readonly ILogger<Worker> _logger;

        public Worker(IServiceProvider services, VELNONIXUnitOfWork velnonix, ILogger<Worker> logger)
        {
            _services = services;
            _velnonix = velnonix;
            _logger = logger;
        }
        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            while (!stoppingToken.IsCancellationRequested)
            {
                // The wait comes before each pass, so the first send happens five seconds after
                // start. A cancelled token makes the delay throw outside the try, which ends the
                // loop.
                await Task.Delay(5000, stoppingToken);

                try
                {
                    await SendWebhooks(stoppingToken);
                }
                catch (Exception exception)
                {
                    // Any failure in a pass is logged and the loop continues, so one bad pass does
                    // not stop the service.
                    _logger.LogError(exception, "SendWebhooks işleminde hata oluştu", []);
                }
            }
        }

        private async Task SendWebhooks(CancellationToken cancellationToken)
        {
            List<WebhookTask> webhookTasks = _velnonix.WebhookTaskDb
                .GonderilmeyenBul(TimeSpan.FromHours(6));

            if (webhookTasks.Count == 0)
            {
                _logger.LogDebug("No webhook task found");
            }
            else
            {
                _logger.LogInformation($"{webhookTasks.Count} webhook tasks found");
            }

            foreach (var webhookTask in webhookTasks)
            {
                // Each task gets its own client, which is disposed when the iteration ends.
                using var httpClient = new HttpClient();
                var httpMethod = new HttpMethod(webhookTask.Webhook.HttpMethod);
                using var request = new HttpRequestMessage(httpMethod, webhookTask.Webhook.Url);
                request.Content = new StringContent(webhookTask.Payload, Encoding.UTF8, "application/json");

                // The request text is stored before sending, so it is kept even when the send
                // throws.
                webhookTask.Request = $"{httpMethod} {request.RequestUri}\nUTF8 application/json\n{webhookTask.Payload}";

                try
                {
                    using var response = await httpClient.SendAsync(request, cancellationToken);

                    webhookTask.IsSucceed = response.IsSuccessStatusCode;
                    webhookTask.Response = $"{response.StatusCode} {await response.Content.ReadAsStringAsync()}";

                    _logger.LogInformation($"Webhook task ({webhookTask.Id}) delivered with {response.StatusCode} status code");
                }
                catch (Exception exception)
                {
                    _logger.LogError(exception, $"Webhook task could not send, id: {webhookTask.Id}");
                    webhookTask.IsSucceed = false;
                    // If Response already holds text, the exception is appended after a period
                    // instead of replacing it.
                    if (string.IsNullOrEmpty(webhookTask.Response))
                    {
                        webhookTask.Response = exception.ToString();
                    }
                    else
                    {
                        webhookTask.Response = $"{webhookTask.Response}. {exception}";
                    }
                }

                // The task is marked delivered whether or not the send succeeded; IsSucceed
                // records the outcome.
                webhookTask.IsDelivered = true;
                webhookTask.DeliveredDate = DateTime.Now;

                // Saving is tried up to six times, five seconds apart (about 30 seconds at worst).
                // If every attempt fails, the error is only logged.
                for (var i = 0; i < 6; i++)
                {
                    try
                    {
                        using var velnonix = _services.GetRequiredService<VELNONIXUnitOfWork>();
                        velnonix.WebhookTaskDb.Guncelle(webhookTask);
                        velnonix.SaveChanges();

                        break;
                    }
                    catch (Exception exception)
                    {
                        _logger.LogError(exception, $"Webhook task could not mark as sent, id: {webhookTask.Id}");

                        // This delay takes no token, so shutdown waits for the retries to finish.
                        await Task.Delay(5000);
                    }
                }
            }
        }
    }
}
