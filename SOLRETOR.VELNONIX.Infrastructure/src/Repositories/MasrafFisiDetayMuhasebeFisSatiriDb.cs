/*
 * Returns the accounting-slip-line links of one expense slip detail, with no related entities
 * loaded; a detail with no links gives an empty list.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class MasrafFisiDetayMuhasebeFisSatiriDb : Repository<MasrafFisiDetayMuhasebeFisSatiri>
    {
        public MasrafFisiDetayMuhasebeFisSatiriDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<MasrafFisiDetayMuhasebeFisSatiri> MasrafFisiDetayIdIleBul(int masrafFisiDetayId)
        {
            // Unlike the slip queries, nothing is loaded with Include here, and no ordering is
            // applied.
            return DbContext.MasrafFisiDetayMuhasebeFisSatiriDb.Where(x => x.MasrafFisiDetayId == masrafFisiDetayId).ToList();
        }
    }
}
