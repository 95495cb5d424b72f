/*
 * Reads and writes one user's parameter rows through the inherited Entity Framework context.
 * ModelOlarakAl loads the rows and passes them to ParameterHelper to build a settings object.
 * Guncelle only marks incoming rows as added or modified, so nothing is stored until the context
 * is saved.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Configuration;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Utils;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class KullaniciParametreDb : Repository<KullaniciParametre>
    {
        public KullaniciParametreDb(SELNOTIADbContext dbContext) : base(dbContext)
        {
        }

        public List<KullaniciParametre> KullaniciIdIleBul(int kullaniciId)
        {
            return DbContext.KullaniciParametre.Where(x => x.KullaniciId == kullaniciId).ToList();
        }
        public KullaniciParametreleri ModelOlarakAl(int kullaniciId)
        {
            return ParameterHelper.ListToObjectKullanici(KullaniciIdIleBul(kullaniciId));
        }
        public void Guncelle(int kullaniciId, List<KullaniciParametre> parametreler)
        {
            var parametreList = KullaniciIdIleBul(kullaniciId);

            foreach (var parametre in parametreler)
            {
                // Each incoming row is bound to the given user, whatever user id it carried.
                parametre.KullaniciId = kullaniciId;

                // A row counts as existing when a stored row of this user has the same Parametre
                // value.
                var anyExist = parametreList.FirstOrDefault(x => x.Parametre == parametre.Parametre);
                if (anyExist == null)
                {
                    DbContext.Entry(parametre).State = EntityState.Added;
                }
                else
                {
                    // The update uses the incoming row's own key, not the key of the matched
                    // stored row.
                    DbContext.Entry(parametre).State = EntityState.Modified;
                }
            }
        }
    }
}
