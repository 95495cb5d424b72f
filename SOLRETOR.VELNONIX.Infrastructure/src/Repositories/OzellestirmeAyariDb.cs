/*
 * Lists all customization settings through the inherited DbContext; the query runs on each call
 * and returns every row as a new list.
 */
using System.Collections.Generic;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Linq;
using Microsoft.Extensions.Logging;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class OzellestirmeAyariDb : Repository<OzellestirmeAyari>
    {
        public OzellestirmeAyariDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<OzellestirmeAyari> Listele()
        {
            return DbContext.OzellestirmeAyarlari.ToList();
        }
    }
}
