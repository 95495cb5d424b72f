/*
 * Returns every color code row from the shared context, ordered by ID, through a single listing
 * method with no filtering.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class RenkKodlariDb : Repository<RENKKODLARI>
    {
        public RenkKodlariDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<RENKKODLARI> Listele()
        {
            // Ascending ID order gives callers the same sequence on every call.
            return DbContext.RENKKODLARI.OrderBy(x => x.ID).ToList();
        }
    }
}
