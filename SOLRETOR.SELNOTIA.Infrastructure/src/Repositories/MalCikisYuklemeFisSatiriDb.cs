/*
 * Reads and updates MalCikisYuklemeFisSatiri rows through SELNOTIADbContext. The query returns the
 * rows whose linked MalCikisFisSatiri has the given FisId. Guncelle only sets a tracker state, so
 * nothing is written until the context saves.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class MalCikisYuklemeFisSatiriDb : Repository<MalCikisYuklemeFisSatiri>
    {
        public MalCikisYuklemeFisSatiriDb(SELNOTIADbContext dbContext)
            : base(dbContext)
        {
        }

        public List<MalCikisYuklemeFisSatiri> MalCikisFisiIdIleBul(int malCikisFisiId)
        {
            return DbContext.MalCikisYuklemeFisSatiri
                .Where(x => x.MalCikisFisSatiri.FisId == malCikisFisiId)
                .ToList();
        }

        public void Guncelle(MalCikisYuklemeFisSatiri satir)
        {
            // Setting Modified attaches a detached entity and marks every property as changed.
            DbContext.Entry(satir).State = EntityState.Modified;
        }
    }
}
