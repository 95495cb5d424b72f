/*
 * Loads one expense slip by id, together with its detail lines and, for each detail, both its
 * expense and its accounting-slip lines; it returns null when no slip matches.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class MasrafFisiDb : Repository<MasrafFisi>
    {
        public MasrafFisiDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public MasrafFisi IdIleBul(int id)
        {
            return DbContext.MasrafFisleri
                .Include(x => x.Detaylar)
                .ThenInclude(x => x.Masraf)
                .Include(x => x.Detaylar)
                .ThenInclude(x => x.MuhasebeFisSatirlari)
                .Where(x => x.Id == id).FirstOrDefault();
        }
    }
}
