/*
 * Queries webhook delivery tasks. It finds undelivered tasks created within a recent time window,
 * with their webhook loaded, and lists the newest tasks up to a limit.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class WebhookTaskDb : Repository<WebhookTask>
    {

        public WebhookTaskDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {

        }


        public List<WebhookTask> GonderilmeyenBul(TimeSpan before)
        {


            // The cutoff uses local time, so CreatedDate must be stored in local time as well. A
            // span of 2 hours keeps tasks created in the last two hours.
            var date = (DateTime.Now - before);

            // The Webhook navigation is loaded in the same query, so callers can reach the target
            // without another lookup. The comparison is strict, so a task created exactly at the
            // cutoff is excluded.
            return DbContext.WebhookTasks.Include(x => x.Webhook).Where(x => !x.IsDelivered && x.CreatedDate > date).ToList();


        }

        public List<WebhookTask> SonKayitlariBul(int limit)
        {
            // Returns at most limit tasks, newest first, whatever their delivery state.
            return DbContext.WebhookTasks.OrderByDescending(x => x.CreatedDate).Take(limit).ToList();



        }



    }
}
