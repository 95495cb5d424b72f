/*
 * Gives read and write access to AYAR2 rows on top of the generic repository: ToList loads the
 * whole set into memory, while Ekle and Guncelle only stage changes on the shared context.
 */
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class Ayar2Db : Repository<AYAR2>
    {
        public Ayar2Db(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        {
        }

        public List<AYAR2> ToList()
        {
            return DbContext.Set<AYAR2>().ToList();
        }

        public void Ekle(AYAR2 ayar)
        {
            DbContext.AYAR2.Add(ayar);
        }

        public void Guncelle(AYAR2 ayar)
        {
            // Update marks the entity Modified, so each of its columns is written when the context
            // saves.
            DbContext.AYAR2.Update(ayar);
        }
    }
}
