/*
 * Fetches the newest IstasyonHareket for a station, taking the highest Id as the latest. It
 * returns null when the station has no movements.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class IstasyonHareketleriDb : Repository<IstasyonHareket>
    {
        public IstasyonHareketleriDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public IstasyonHareket SonIstasyonHareketiniAl(int istasyonId)
        {
            return DbContext.IstasyonHareket.Where(x => x.IstasyonId == istasyonId).OrderByDescending(x => x.Id).FirstOrDefault();
        }
    }
}
