/*
 * Looks up the variant material definitions that belong to a given recipe id, returning an empty
 * list when there are none.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class VaryantliMalzemeTanimDb : Repository<VaryantliMalzemeTanim>
    {
        public VaryantliMalzemeTanimDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<VaryantliMalzemeTanim> ReceteIdIleBul(int receteId)
        {
            return DbContext.VaryantliMalzemeTanim.Where(x => x.ReceteId == receteId).ToList();

        }
    }
}
