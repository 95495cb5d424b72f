/*
 * Reads and writes users without any ERP database, firm or period scope. Users can be listed,
 * found by id or user name, and counted by web-capable type. Ekle, Guncelle and Sil only set
 * tracking states for a later save.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class KullaniciDb : Repository<Kullanici>
    {
        public KullaniciDb(Data.SELNOTIADbContext dbContext) : base(dbContext)
        {
        }

        public List<Kullanici> Bul()
        {
            return DbContext.Kullanici.ToList();
        }

        public Kullanici? IdIleBul(int id)
        {
            return DbContext.Kullanici.FirstOrDefault(x => x.Id == id);
        }

        public Kullanici? KullaniciAdiIleBul(string kullaniciAdi)
        {
            // Returns the first user whose name matches exactly as the query compares it, or null.
            return DbContext.Kullanici.FirstOrDefault(x => x.KullaniciAdi == kullaniciAdi);
        }

        public int WebKullaniciSayisi()
        {
            // Users of type Web or WebMobil are counted; all other types are excluded.
            return DbContext.Kullanici.Count(x => x.Tur == KullaniciTuru.Web || x.Tur == KullaniciTuru.WebMobil);
        }

        public void Ekle(Kullanici kullanici)
        {
            DbContext.Entry(kullanici).State = EntityState.Added;
        }

        public void Guncelle(Kullanici kullanici)
        {
            DbContext.Entry(kullanici).State = EntityState.Modified;
        }

        public void Sil(Kullanici kullanici)
        {
            DbContext.Entry(kullanici).State = EntityState.Deleted;
        }
    }
}
