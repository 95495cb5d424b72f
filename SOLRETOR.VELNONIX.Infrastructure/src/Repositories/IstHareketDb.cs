/*
 * Repository for ISTHAREKET rows that adds one query to the generic Repository base: finding the
 * most recent movement for a given ISTID.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class IstHareketDb : Repository<ISTHAREKET>
    {
        public IstHareketDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
             : base(dbContext, loggerFactory)
        {
        }

        public ISTHAREKET SonIstasyonHareketiniAl(int istasyonId)
        {
            // Here "latest" means the highest ID, not a timestamp; the result is null when no row
            // matches istasyonId.
            return DbContext.ISTHAREKET.Where(x => x.ISTID == istasyonId).OrderByDescending(x => x.ID).FirstOrDefault();
        }
    }
}
