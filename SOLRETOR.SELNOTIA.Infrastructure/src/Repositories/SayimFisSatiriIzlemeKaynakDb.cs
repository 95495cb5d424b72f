/*
 * Repository for SayimFisSatiriIzlemeKaynak rows over the shared DbContext.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class SayimFisSatiriIzlemeKaynakDb : Repository<SayimFisSatiriIzlemeKaynak>
    {
        public SayimFisSatiriIzlemeKaynakDb(SELNOTIADbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// Only flags the entity as Modified, attaching it when untracked; its columns are written
        /// by the unit of work's next save.
        /// </summary>
        public void Guncelle(SayimFisSatiriIzlemeKaynak entity)
        {
            DbContext.Entry(entity).State = EntityState.Modified;
        }
    }
}
