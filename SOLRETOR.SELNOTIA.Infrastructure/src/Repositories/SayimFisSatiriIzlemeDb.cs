/*
 * Repository for SayimFisSatiriIzleme rows over the shared DbContext.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class SayimFisSatiriIzlemeDb : Repository<SayimFisSatiriIzleme>
    {
        public SayimFisSatiriIzlemeDb(SELNOTIADbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// Marks the entity Modified, attaching it if untracked, so the next SaveChanges writes all
        /// its columns; nothing is saved here.
        /// </summary>
        public void Guncelle(SayimFisSatiriIzleme entity)
        {
            DbContext.Entry(entity).State = EntityState.Modified;
        }
    }
}
