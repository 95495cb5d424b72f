/*
 * Queries report design records, either by id or by type sorted by name, and marks designs as
 * added, modified or deleted on the shared context. Saving is left to the caller.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class RaporTasarimiDb : Repository<RaporTasarimi>
    {
        public RaporTasarimiDb(SELNOTIADbContext dbContext) : base(dbContext) { }

        public List<RaporTasarimi> Listele()
        {
            return DbContext.RaporTasarimi.ToList();
        }

        public RaporTasarimi? IdIleBul(int id)
        {
            return DbContext.RaporTasarimi.Where(x => x.Id == id).FirstOrDefault();
        }

        public List<RaporTasarimi> TurIleBul(RaporTasarimiTuru tur)
        {
            return DbContext.RaporTasarimi.Where(x => x.Tur == tur).OrderBy(x => x.Ad).ToList();
        }

        public void Ekle(RaporTasarimi tasarim)
        {
            DbContext.Entry(tasarim).State = Microsoft.EntityFrameworkCore.EntityState.Added;
        }

        /// <summary>
        /// Setting Modified attaches an untracked design and flags every column for update, so all
        /// property values of the passed object overwrite the stored row.
        /// </summary>
        public void Guncelle(RaporTasarimi tasarim)
        {
            DbContext.Entry(tasarim).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
        }

        public void Sil(RaporTasarimi tasarim)
        {
            DbContext.Entry(tasarim).State = Microsoft.EntityFrameworkCore.EntityState.Deleted;
        }
    }
}
