/*
 * Reads UrtTime rows by UretimId and queues new rows on the shared context. Added rows stay
 * tracked and unsaved until the context saves.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class UrtTimeDb : Repository<UrtTime>
    {
        public UrtTimeDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }
        public List<UrtTime> UretimIdIleBul(int uretimId)
        {
            // ToList runs the query at once and returns an empty list, not null, when no row
            // matches uretimId.
            return DbContext.UrtTime.Where(x => x.UretimId == uretimId).ToList();
        }

        public void Ekle(UrtTime urtTime)
        {
            DbContext.UrtTime.Add(urtTime);
        }
    }
}
