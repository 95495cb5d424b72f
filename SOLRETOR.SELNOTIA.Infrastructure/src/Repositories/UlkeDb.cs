/*
 * Repository for country records. Bul hands the Ulke set to the filter object, which shapes the
 * query, and the rows are read when ToList runs. The other methods are id lookup and state changes
 * applied on the next save.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class UlkeDb : Repository<Ulke>
    {
        public UlkeDb(SELNOTIADbContext context)
            : base(context)
        {
        }

        /// <summary>
        /// Filtering, and any sorting, happen inside filtre.Uygula; this method only runs the
        /// resulting query.
        /// </summary>
        public List<Ulke> Bul(UlkeFiltre filtre)
        {
            return filtre.Uygula(DbContext.Ulke)
                .ToList();
        }

        public Ulke? IdIleBul(int id)
        {
            return DbContext.Ulke
                .FirstOrDefault(x => x.Id == id);
        }

        public void Ekle(Ulke entity)
        {
            DbContext.Entry(entity).State = EntityState.Added;
        }

        public void Guncelle(Ulke entity)
        {
            DbContext.Entry(entity).State = EntityState.Modified;
        }

        public void Sil(Ulke entity)
        {
            DbContext.Entry(entity).State = EntityState.Deleted;
        }
    }
}
