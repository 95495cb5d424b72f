/*
 * Stages inserts, updates and deletes of RECETEROYMAKINE entities by setting their Entry state on
 * the shared context; nothing reaches the database until that context saves.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using Microsoft.Extensions.Logging;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class ReceteRoyMakineDb : Repository<RECETEROYMAKINE>
    {
        public ReceteRoyMakineDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        {
        }



        public void Ekle(RECETEROYMAKINE ReceteRoy)
        {
            DbContext.Entry(ReceteRoy).State = EntityState.Added;
        }

        public void Guncelle(RECETEROYMAKINE ReceteRoy)
        {
            DbContext.Entry(ReceteRoy).State = EntityState.Modified;
        }

        public void Sil(RECETEROYMAKINE ReceteRoy)
        {
            // Marking Deleted attaches an untracked entity, and the delete is issued by its key,
            // so the key must already be set.
            DbContext.Entry(ReceteRoy).State = EntityState.Deleted;
        }
    }
}
