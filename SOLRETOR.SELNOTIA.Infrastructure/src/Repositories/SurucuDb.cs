/*
 * Repository for driver records with full listing, lookup by id or national identity number, and
 * add, update and delete calls that only set tracked state. As with the other repositories,
 * changes are written only when the context saves.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class SurucuDb : Repository<Surucu>
    {
        public SurucuDb(SELNOTIADbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// Loads every driver row with no filter or ordering.
        /// </summary>
        public List<Surucu> Bul()
        {
            return DbContext.Surucu.ToList();
        }

        public Surucu? IdIleBul(int id)
        {
            return DbContext.Surucu
                .FirstOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// Exact string match on the stored identity number; the first match is returned, with no
        /// ordering, if more than one row has it.
        /// </summary>
        public Surucu? SurucuTCNoIleBul(string surcuTCNo)
        {
            return DbContext.Surucu
                .FirstOrDefault(x => x.SurucuTCNo == surcuTCNo);
        }

        public void Ekle(Surucu surucu)
        {
            DbContext.Entry(surucu).State = EntityState.Added;
        }

        public void Guncelle(Surucu surucu)
        {
            DbContext.Entry(surucu).State = EntityState.Modified;
        }

        public void Sil(Surucu surucu)
        {
            DbContext.Entry(surucu).State = EntityState.Deleted;
        }
    }
}
