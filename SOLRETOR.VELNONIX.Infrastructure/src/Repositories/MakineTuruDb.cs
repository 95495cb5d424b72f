/*
 * Reads machine types and answers two checks: whether a type code is already in use, and whether a
 * type can be deleted. Both checks are run as Any queries, so they return a bool without loading
 * any rows.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    #region adonet

    #endregion

    #region entityframework
    public class MakineTuruDb : Repository<MakineTuru>
    {
        public MakineTuruDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<MakineTuru> Listele()
        {
            return DbContext.MakineTurleri.ToList();
        }

        public MakineTuru IdIleBul(int makineTurId)
        {
            return DbContext.MakineTurleri.FirstOrDefault(x => x.Id == makineTurId);
        }

        public List<MakineTuru> MakineIdIleBul(int makineId)
        {
            // Keeps the types that have at least one link to the machine. Include also loads each
            // returned type's link rows.
            return DbContext.MakineTurleri
                .Include(x => x.MakineMakineTurleri)
                .Where(x => x.MakineMakineTurleri.Any(mt => mt.MakineId == makineId)).ToList();
        }

        public bool MakineTurKoduKullanimdaMi(int id, string kod)
        {
            // Returns true when a type with a different Id already has this code. Passing a type's
            // own id lets an edit keep its code. An id of 0 checks the code against every type.
            return DbContext.MakineTurleri.Any(x => x.Id != id && x.Kod == kod);
        }

        public bool MakineTuruSilinebilirMi(int id)
        {
            // A type can be deleted only when no machine-type link refers to it.
            return !DbContext.MakineMakineTurleri.Any(x => x.MakineTuruId == id);
        }
    }
    #endregion
}
