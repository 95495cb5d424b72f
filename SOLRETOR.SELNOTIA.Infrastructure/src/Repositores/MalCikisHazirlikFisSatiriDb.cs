/*
 * Repository for MalCikisHazirlikFisSatiri records that adds nothing of its own to the generic
 * Repository base.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositores
{
    public class MalCikisHazirlikFisSatiriDb : Repository<MalCikisHazirlikFisSatiri>
    {
        /// <summary>
        /// Passes the given context unchanged to the base constructor and keeps no state of its
        /// own.
        /// </summary>
        public MalCikisHazirlikFisSatiriDb(SELNOTIADbContext dbContext) : base(dbContext)
        {
        }
    }
}
