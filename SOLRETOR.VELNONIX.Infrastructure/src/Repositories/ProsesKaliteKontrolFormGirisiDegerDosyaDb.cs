/*
 * Repository for ProsesKaliteKontrolFormGirisiDegerDosya rows that finds those linked to one value
 * id and stages adds and removals on the shared context.
 */
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class ProsesKaliteKontrolFormGirisiDegerDosyaDb : Repository<ProsesKaliteKontrolFormGirisiDegerDosya>
    {
        public ProsesKaliteKontrolFormGirisiDegerDosyaDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        {
        }

        public List<ProsesKaliteKontrolFormGirisiDegerDosya> DegerIdIleBul(int degerId)
        {
            // The filter runs in the query and the list is built at once; an id with no matching
            // rows gives an empty list rather than null.
            return DbContext.ProsesKaliteKontrolFormGirisiDegerDosyalari
                .Where(x => x.ProsesKaliteKontrolFormGirisiDegerId == degerId)
                .ToList();
        }

        public void Ekle(ProsesKaliteKontrolFormGirisiDegerDosya dosya)
        {
            DbContext.Add(dosya);
        }

        public void Sil(ProsesKaliteKontrolFormGirisiDegerDosya dosya)
        {
            // Remove only marks the entity Deleted, attaching it first if it is untracked; the row
            // goes when the context saves.
            DbContext.Remove(dosya);
        }
    }
}
