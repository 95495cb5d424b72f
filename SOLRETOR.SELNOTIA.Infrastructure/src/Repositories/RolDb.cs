/*
 * Reads roles and their user counts, and marks roles for insert, update or delete. The counts come
 * from the user table grouped by role id.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class RolDb : Repository<Rol>
    {
        public RolDb(SELNOTIADbContext dbContext) : base(dbContext) { }

        public List<Rol> Bul()
        {
            return DbContext.Rol.OrderBy(x => x.Ad).ToList();
        }

        public Rol? IdIleBul(int id)
        {
            return DbContext.Rol.Where(x => x.Id == id).FirstOrDefault();
        }

        public Rol? AdIleBul(string ad)
        {
            return DbContext.Rol.Where(x => x.Ad == ad).FirstOrDefault();
        }

        /// <summary>
        /// True when a role other than the one with this id already uses the name. Passing the
        /// edited role's own id keeps an unchanged name from counting as a duplicate.
        /// </summary>
        public bool RolAdiMevcutMu(int id, string ad)
        {
            return DbContext.Rol.Any(x => x.Id != id && x.Ad == ad);
        }

        public int KullaniciSayisi(int rolId)
        {
            return DbContext.Kullanici.Count(x => x.RolId == rolId);
        }

        public List<(int RolId, int KullaniciSayisi)> KullaniciSayilariniAl()
        {
            // Grouping and counting run in the database, and the tuples are built after ToList
            // because expression trees cannot hold tuple literals. Roles with no users get no
            // entry.
            return DbContext.Kullanici.GroupBy(x => x.RolId)
                .Select(x => new { RolId = x.Key, KullaniciSayisi = x.Count() })
                .ToList().Select(x => (RolId: x.RolId, KullaniciSayisi: x.KullaniciSayisi)).ToList();
        }

        public void Ekle(Rol rol)
        {
            DbContext.Entry(rol).State = Microsoft.EntityFrameworkCore.EntityState.Added;
        }

        public void Guncelle(Rol rol)
        {
            DbContext.Entry(rol).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
        }

        public void Sil(Rol rol)
        {
            DbContext.Entry(rol).State = Microsoft.EntityFrameworkCore.EntityState.Deleted;
        }
    }
}
