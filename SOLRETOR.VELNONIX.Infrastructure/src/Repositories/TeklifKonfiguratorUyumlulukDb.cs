/*
 * Lists TeklifKonfiguratorUyumluluk rows whose TUR equals the given TeklifKonfiguratorUyumlulukTur
 * value. The list is empty when none match.
 */
using System.Collections.Generic;
using System.Linq;

using Microsoft.Extensions.Logging;

using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class TeklifKonfiguratorUyumlulukDb : Repository<TeklifKonfiguratorUyumluluk>
    {
        public TeklifKonfiguratorUyumlulukDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {

        }

        /// <summary>
        /// The TUR comparison is part of the query, so only matching rows are loaded.
        /// </summary>
        public List<TeklifKonfiguratorUyumluluk> TurIleBul(TeklifKonfiguratorUyumlulukTur tur) 
        {
            return DbContext.TeklifKonfiguratorUyumluluk.Where(x => x.TUR == tur).ToList();
        }
    }
}
