/*
 * Repository for LFNO rows with one extra lookup: UretimIdIleBul queries every row with the given
 * UretimId and returns them as a list, which is empty when none match.
 */
using Microsoft.Extensions.Logging;
using Microsoft.EntityFrameworkCore;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;
namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class LFNODb : Repository<LFNO>
    {
        public LFNODb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory) { }

        public List<LFNO> UretimIdIleBul(int uretimId)
        {
            return DbContext.LFNO.Where(x => x.UretimId == uretimId).ToList();
        }
    }
}
