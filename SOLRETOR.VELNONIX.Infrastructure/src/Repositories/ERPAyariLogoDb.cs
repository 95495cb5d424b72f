/*
 * Repository for ERPAyariLogo rows that adds one read-all query to the generic base and its shared
 * context.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class ERPAyariLogoDb : Repository<ERPAyariLogo>
    {
        public ERPAyariLogoDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {

        }

        public List<ERPAyariLogo> Listele()
        {
            // Loads the whole set with no filter and no ordering.
            return DbContext.ERPAyarlariLogo.ToList();
        }

    }
}
