/*
 * Stores which operation types each role may perform, and replaces a role's set by deleting and
 * adding only the rows that differ.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class RolYetkiDb : Repository<RolYetki>
    {
        public RolYetkiDb(SELNOTIADbContext dbContext) : base(dbContext) { }

        public List<RolYetki> Bul()
        {
            return DbContext.RolYetki.ToList();
        }

        public List<RolYetki> RolIdIleBul(int rolId)
        {
            return DbContext.RolYetki.Where(x => x.RolId == rolId).ToList();
        }

        /// <summary>
        /// Example: stored A and B with the list B, C, C gives a delete mark for A and one added
        /// row for C, while B stays. Nothing is written until SaveChanges is called.
        /// </summary>
        public void Guncelle(int rolId, List<KullaniciIslemTuru> islemler)
        {
            List<RolYetki> mevcut = RolIdIleBul(rolId);
            List<RolYetki> silinecekOlanlar = mevcut.Where(x => !islemler.Contains(x.Islem)).ToList();
            // Distinct keeps an operation repeated in the list from adding two rows.
            List<KullaniciIslemTuru> eklenecekOlanlar = islemler.Distinct().Where(x => !mevcut.Any(y => y.Islem == x)).ToList();

            foreach (RolYetki silinecek in silinecekOlanlar)
            {
                DbContext.Entry(silinecek).State = EntityState.Deleted;
            }

            foreach (KullaniciIslemTuru eklenecek in eklenecekOlanlar)
            {
                DbContext.Entry(new RolYetki() { RolId = rolId, Islem = eklenecek }).State = EntityState.Added;
            }
        }
    }
}
