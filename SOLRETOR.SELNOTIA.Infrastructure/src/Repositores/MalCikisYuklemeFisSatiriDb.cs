/*
 * Repository for MalCikisYuklemeFisSatiri rows that finds them by the FisId of their linked
 * MalCikisFisSatiri and marks an instance as modified.
 */
#region

using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using System.Collections.Generic;
using System.Linq;

#endregion

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositores
{
    public class MalCikisYuklemeFisSatiriDb : Repository<MalCikisYuklemeFisSatiri>
    {
        public MalCikisYuklemeFisSatiriDb(SELNOTIADbContext dbContext)
            : base(dbContext)
        {
        }

        public List<MalCikisYuklemeFisSatiri> MalCikisFisiIdIleBul(int malCikisFisiId)
        {
            // The filter goes through the MalCikisFisSatiri navigation, so EF Core turns it into a
            // join. ToList runs the query immediately and gives an empty list when nothing
            // matches.
            return DbContext.MalCikisYuklemeFisSatiri.Where(x => x.MalCikisFisSatiri.FisId == malCikisFisiId)
                .ToList();
        }

        public void Guncelle(MalCikisYuklemeFisSatiri satir)
        {
            // This attaches the entity if it is detached and flags all its properties as modified.
            // Nothing is written until the context saves.
            DbContext.Entry(satir).State = EntityState.Modified;
        }
    }
}
