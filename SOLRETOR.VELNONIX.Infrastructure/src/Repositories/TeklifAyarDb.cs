/*
 * Reads the quote settings row. AyarlariGetir returns the first TeklifAyar the query yields, or
 * null when the table is empty. No ordering is applied, so with several rows the one returned is
 * not fixed.
 */
using System.Linq;

using Microsoft.Extensions.Logging;

using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class TeklifAyarDb : Repository<TeklifAyar>
    {
        public TeklifAyarDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {

        }

        public TeklifAyar AyarlariGetir() 
        {
            return DbContext.TeklifAyarlari.FirstOrDefault();    
        }
    }
}
