/*
 * Lists the detail lines of one expense slip and loads each line's accounting-slip lines and
 * expense with it.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class MasrafFisiDetayDb : Repository<MasrafFisiDetay>
    {
        public MasrafFisiDetayDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<MasrafFisiDetay> MasrafFisiIdIleBul(int masrafFisiId)
        {
            // A slip id with no details gives an empty list, and no ordering is applied, so the
            // row order is not fixed.
            return DbContext.MasrafFisiDetaylari.Include(x=>x.MuhasebeFisSatirlari).Include(x=>x.Masraf).Where(x => x.MasrafFisiId == masrafFisiId).ToList();
        }
    }
}
