/*
 * Keeps per-user setting values keyed by user id and a type string. Guncelle reads the existing
 * row through KullaniciIdVeTurIleBul and either adds a new row or updates the one it found, so at
 * most one row per user and type is created here.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class KullaniciDuzenDb : Repository<KullaniciDuzen>
    {
        public KullaniciDuzenDb(Data.SELNOTIADbContext dbContext) : base(dbContext)
        {
        }

        public KullaniciDuzen? KullaniciIdVeTurIleBul(int kullaniciId, string tur)
        {
            // Returns the first row for this user and type, or null.
            return DbContext.KullaniciDuzen.FirstOrDefault(x => x.KullaniciId == kullaniciId && x.Tur == tur);
        }

        public List<KullaniciDuzen> KullaniciIdIleBul(int kullaniciId)
        {
            return DbContext.KullaniciDuzen.Where(x => x.KullaniciId == kullaniciId).ToList();
        }

        public void Guncelle(int kullaniciId, string deger, string tur)
        {
            var duzen = KullaniciIdVeTurIleBul(kullaniciId, tur);
            // When no row exists yet, a new one is added with the given value, and the method
            // returns so that the update path below is skipped.
            if (duzen == null)
            {
                duzen = new KullaniciDuzen()
                {
                    KullaniciId = kullaniciId,
                    Tur = tur,
                    Deger = deger,
                };
                DbContext.KullaniciDuzen.Add(duzen);
                return;
            }

            duzen.Tur = tur;
            duzen.Deger = deger;
            // The found row is already tracked by this context; Update marks it Modified so the
            // new value is written on save.
            DbContext.KullaniciDuzen.Update(duzen);
        }
    }
}
