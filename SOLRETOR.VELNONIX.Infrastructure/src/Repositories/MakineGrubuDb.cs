using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    #region entityframework
    /// <summary>
    /// Only the base repository's operations are used; no queries are added for machine groups.
    /// </summary>
    public class MakineGrubuDb : Repository<MakineGrubu>
    {
        public MakineGrubuDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }
    }
    #endregion
}
