/*
 * Reads and changes Il records through the shared DbContext. The write methods only set
 * change-tracker states for a later save.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class IlDb : Repository<Il>
    {
        public IlDb(SELNOTIADbContext context) : base(context)
        {
        }

        public List<Il> Bul(IlFiltre filtre)
        {
            // The filter narrows the Il query, and the query runs once into a list. The list is
            // empty when nothing matches.
            return filtre.Uygula(DbContext.Il)
                .ToList();
        }

        /// <summary>
        /// Returns null when no Il has this Id.
        /// </summary>
        public Il? IdIleBul(int id)
        {
            return DbContext.Il
                .Where(x => x.Id == id)
                .FirstOrDefault();
        }

        public void Ekle(Il entity)
        {
            DbContext.Entry(entity).State = EntityState.Added;
        }

        public void Guncelle(Il entity)
        {
            DbContext.Entry(entity).State = EntityState.Modified;
        }

        public void Sil(Il entity)
        {
            DbContext.Entry(entity).State = EntityState.Deleted;
        }
    }
}
