/*
 * Reads TartiOzellikSeti rows by Id or by SetNo, lists them all ordered by Id, and checks whether
 * a set number is already taken. For example, a caller can check a new SetNo before saving a set.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class TartiOzellikSetiDb : Repository<TartiOzellikSeti>
    {
        #region Constructor

        public TartiOzellikSetiDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        #endregion

        #region Methods

        public List<TartiOzellikSeti> Listele()
        {
            return DbContext.TartiOzellikSetleri.OrderBy(x => x.Id).ToList();
        }

        public TartiOzellikSeti IdIleBul(int id)
        {
            return DbContext.TartiOzellikSetleri.Where(x => x.Id == id).FirstOrDefault();
        }

        public TartiOzellikSeti SetNoIleBul(short setNo)
        {
            // Returns the first row with this SetNo, or null. No ordering is applied, so if
            // several sets share the number, which one comes back is not fixed.
            return DbContext.TartiOzellikSetleri.Where(x => x.SetNo == setNo).FirstOrDefault();
        }

        public bool SetNumarasiVarMi(short setNo)
        {
            // Runs an existence query only, without loading the row. It returns true as soon as
            // any set has this number.
            return DbContext.TartiOzellikSetleri.Where(x => x.SetNo == setNo).Any();
        }

        #endregion
    }
}
