/*
 * Repository for single tracking-number template fields on top of the shared EF Core context.
 * Ekle, Guncelle and Sil only set the entry's tracked state, so nothing is written until the
 * context is saved; IdIleBul returns the field with the given Id, or null when none matches.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.IRepositores;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using System.Linq;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositores
{
    public class IzlemeNumarasiSablonAlaniDb : Repository<IzlemeNumarasiSablonAlani>
    {
        public IzlemeNumarasiSablonAlaniDb(SELNOTIADbContext dbContext) : base(dbContext)
        {
        }

        public void Ekle(IzlemeNumarasiSablonAlani entity)
        {
            DbContext.Entry(entity).State = EntityState.Added;
        }

        public void Guncelle(IzlemeNumarasiSablonAlani entity)
        {
            DbContext.Entry(entity).State = EntityState.Modified;
        }

        public void Sil(IzlemeNumarasiSablonAlani entity)
        {
            DbContext.Entry(entity).State = EntityState.Deleted;
        }

        public IzlemeNumarasiSablonAlani IdIleBul(int id)
        {
            return DbContext.IzlemeNumarasiSablonAlani
                .FirstOrDefault(x => x.Id == id);
        }
    }
}
