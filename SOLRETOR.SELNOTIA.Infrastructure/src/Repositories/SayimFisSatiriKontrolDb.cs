/*
 * Extends the inherited SayimFisSatiriKontrol repository with one database check that tells
 * whether a KontrolNo value is already stored.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class SayimFisSatiriKontrolDb : Repository<SayimFisSatiriKontrol>
    {
        public SayimFisSatiriKontrolDb(SELNOTIADbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// Returns true if any row carries kontrolNo, whatever its firm or period, because no other
        /// column is filtered.
        /// </summary>
        public bool TekrarKontrolNoVarMi(string kontrolNo)
        {
            return DbContext.SayimFisSatiriKontrol.Any(x => x.KontrolNo == kontrolNo);
        }
    }
}
