/*
 * Queries the options that belong to rejection reasons, by reason id or option id, and checks
 * whether a value already exists under a reason.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class OperasyonRetGerekceSecenekDb : Repository<OperasyonRetGerekceSecenek>
    {
        public OperasyonRetGerekceSecenekDb(VELNONIXDbContext dbContext
            , ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        { }

        public List<OperasyonRetGerekceSecenek> Listele()
           => DbContext.OperasyonRetGerekceSecenekler.OrderBy(x => x.Id).ToList();
        /// <summary>
        /// Unordered, unlike Listele, which sorts by Id.
        /// </summary>
        public List<OperasyonRetGerekceSecenek> SebepIdIleBul(int sebepId)
           => DbContext.OperasyonRetGerekceSecenekler
           .Where(x => x.OperasyonRetGerekceId == sebepId).ToList();
        /// <summary>
        /// Returns null when no option has this id.
        /// </summary>
        public OperasyonRetGerekceSecenek IdIleBul(int id)
           => DbContext.OperasyonRetGerekceSecenekler.Where(x => x.Id == id).FirstOrDefault();
        /// <summary>
        /// The aciklama argument is compared against Deger within one reason only, so the same
        /// value may exist under different reasons.
        /// </summary>
        public bool DegerVarMi(int sebepId, string aciklama)
           => DbContext.OperasyonRetGerekceSecenekler.Any(x => x.OperasyonRetGerekceId == sebepId && x.Deger==aciklama);
    }
}
