/*
 * Reads status rows from the Statular set of the context inherited from Repository<Statu>. It can
 * return all rows, one row by Id, or only the active rows of a given StatuTur.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class StatuDb : Repository<Statu>
    {
        #region Constructor

        public StatuDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        #endregion

        #region Methods

        public List<Statu> Listele()
        {
            return DbContext.Statular.ToList();
        }

        public Statu IdIleBul(int id)
        {
            return DbContext.Statular.Where(x => x.Id == id).FirstOrDefault();
        }

        public List<Statu> TurIleBul(StatuTur tur)
        {
            // Only rows with Aktif set are returned, ordered by Id. Because of AsNoTracking, the
            // context does not track these entities, so changes made to them are not saved by a
            // later save on the same context.
            return DbContext.Statular.Where(x => x.Tur == tur && x.Aktif).AsNoTracking().OrderBy(x => x.Id).ToList();
        }

        #endregion
    }
}
