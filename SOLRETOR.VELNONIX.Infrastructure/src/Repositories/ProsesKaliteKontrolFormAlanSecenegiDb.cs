/*
 * Queries the selectable options of a process quality-control form field. It can list every option
 * of one field, fetch one option by its key, or answer yes or no to whether a field already has an
 * option with a given value.
 */
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class ProsesKaliteKontrolFormAlanSecenegiDb : Repository<ProsesKaliteKontrolFormAlanSecenegi>
    {
        public ProsesKaliteKontrolFormAlanSecenegiDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public List<ProsesKaliteKontrolFormAlanSecenegi> AlanIdIleBul(int alanId)
        {
            return DbContext.ProsesKaliteKontrolFormAlanSecenekleri.Where(x => x.ProsesKaliteKontrolFormAlaniId == alanId).ToList();
        }

        public ProsesKaliteKontrolFormAlanSecenegi IdIleBul(int id)
        {
            // FirstOrDefault returns null when no option has this id.
            return DbContext.ProsesKaliteKontrolFormAlanSecenekleri.Where(x => x.Id == id).FirstOrDefault();
        }

        public bool DegerVarMi(int alanId, string deger)
        {
            // Both conditions must match on the same row, so the same value stored under a
            // different field does not count as a match.
            return DbContext.ProsesKaliteKontrolFormAlanSecenekleri.Any(x => x.ProsesKaliteKontrolFormAlaniId == alanId && x.Deger == deger);
        }
    }
}
