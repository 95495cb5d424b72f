/*
 * Lists and finds webhook definitions and decides whether one may be deleted. A webhook counts as
 * deletable only while no task refers to it.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class WebhookDb : Repository<Webhook>
    {

        public WebhookDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {

        }


        public List<Webhook> Listele()
        {
            return DbContext.Webhooks.ToList();

        }


        /// <summary>
        /// Filters on the Active flag, so inactive webhooks are left out.
        /// </summary>
        public List<Webhook> AktifKayitlariBul()
        {
            return DbContext.Webhooks.Where(x => x.Active).ToList();


        }

        public Webhook IdIleBul(int id)
        {
            // Returns null when no webhook has this id.
            return DbContext.Webhooks.Where(x => x.Id == id).FirstOrDefault();

        }


        public bool WebhookSilinebilirMi(int id)
        {

            // Any task that refers to the webhook, delivered or not, blocks deletion.
            return !DbContext.WebhookTasks.Any(x => x.WebhookId == id);


        }


    }
}
