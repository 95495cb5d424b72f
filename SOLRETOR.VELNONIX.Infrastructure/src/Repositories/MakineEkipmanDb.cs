using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    #region entityframework
    /// <summary>
    /// Machine equipment rows. The base repository gets only a lookup by machine added.
    /// </summary>
    public class MakineEkipmanDb : Repository<MakineEkipman>
    {
        public MakineEkipmanDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        /// <summary>
        /// Equipment links of one machine; empty when it has none.
        /// </summary>
        public List<MakineEkipman> MakineIdIleBul(int makineId)
        {
            // No ordering is applied, so rows come in the order the database returns them.
            return DbContext.MakineEkipmanlar.Where(x => x.MakineId == makineId).ToList();
        }
    }
    #endregion
}
