/*
 * Reads the quote configurator settings, returning the first TeklifKonfiguratorAyar row or null
 * when there is none. No ordering is applied, so with several rows the one returned is not fixed.
 */
using System.Linq;

using Microsoft.Extensions.Logging;

using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class TeklifKonfiguratorAyarDb : Repository<TeklifKonfiguratorAyar>
    {
        public TeklifKonfiguratorAyarDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {

        }
        public TeklifKonfiguratorAyar TeklifKonfiguraAyariniAl() 
        {
            return DbContext.TeklifKonfiguratorAyar.FirstOrDefault();    
        }
    }
}
