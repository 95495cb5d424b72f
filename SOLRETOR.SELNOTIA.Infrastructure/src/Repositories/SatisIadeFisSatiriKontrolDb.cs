/*
 * Repository for SatisIadeFisSatiriKontrol entities that adds one KontrolNo existence check.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class SatisIadeFisSatiriKontrolDb : Repository<SatisIadeFisSatiriKontrol>
    {
        public SatisIadeFisSatiriKontrolDb(SELNOTIADbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// Any runs against the database, so unsaved tracked rows with this KontrolNo are not
        /// counted.
        /// </summary>
        public bool TekrarKontrolNoVarMi(string kontrolNo)
        {
            return DbContext.SatisIadeFisSatiriKontrol.Any(x => x.KontrolNo == kontrolNo);
        }
    }
}
