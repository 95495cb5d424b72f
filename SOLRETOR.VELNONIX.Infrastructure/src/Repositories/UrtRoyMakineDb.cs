/*
 * Marks URTROYMAKINE entities for insert, update or delete in the shared context's change tracker.
 * Nothing is written to the database here; writes happen when the context saves changes.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class UrtRoyMakineDb : Repository<URTROYMAKINE>
    {
        public UrtRoyMakineDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public void Ekle(URTROYMAKINE ReceteRoy)
        {
            DbContext.Entry(ReceteRoy).State = EntityState.Added;
        }

        public void Guncelle(URTROYMAKINE ReceteRoy)
        {
            // Setting Modified also attaches an untracked entity and flags every property, so the
            // update writes all columns.
            DbContext.Entry(ReceteRoy).State = EntityState.Modified;
        }

        public void Sil(URTROYMAKINE ReceteRoy)
        {
            // Deleted also attaches an untracked entity; its row is removed only on save.
            DbContext.Entry(ReceteRoy).State = EntityState.Deleted;
        }


    }
}
