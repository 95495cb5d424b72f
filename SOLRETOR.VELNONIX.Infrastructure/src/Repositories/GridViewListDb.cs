/*
 * Finds a user's saved GridViewList row in the shared VELNONIXDbContext by user id and grid name.
 * One overload also filters by GridModelNo.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class GridViewListDb : Repository<GridViewList>
    {
        public GridViewListDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        /// <summary>
        /// Returns null when no row matches all three values.
        /// </summary>
        public GridViewList AdiVeKullaniciIdIleBul(int kullaniciId, string adi, GridViewModelTuru tur)
        {
            return DbContext.GridViewList.FirstOrDefault(x => x.KullaniciId == kullaniciId && x.GridAdi == adi && x.GridModelNo == tur);
        }

        /// <summary>
        /// Ignores GridModelNo, so if rows for several model types share this name and user, it
        /// returns whichever one the database yields first, or null if none match.
        /// </summary>
        public GridViewList AdiVeKullaniciIdIleBul(string adi, int kullaniciId)
        {
            return DbContext.GridViewList.FirstOrDefault(x => x.GridAdi == adi && x.KullaniciId == kullaniciId );
        }
    }
}
