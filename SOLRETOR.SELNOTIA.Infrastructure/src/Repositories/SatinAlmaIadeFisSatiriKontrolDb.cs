/*
 * Repository for SatinAlmaIadeFisSatiriKontrol that adds one duplicate check, telling whether any
 * stored row already has a given KontrolNo.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
	public class SatinAlmaIadeFisSatiriKontrolDb : Repository<SatinAlmaIadeFisSatiriKontrol>
    {
        public SatinAlmaIadeFisSatiriKontrolDb(SELNOTIADbContext dbContext) : base(dbContext) {}

        public bool TekrarKontrolNoVarMi(string kontrolNo)
        {
            // Any runs as a query on the database and returns true on the first match.
            return DbContext.SatinAlmaIadeFisSatiriKontrol.Any(x => x.KontrolNo == kontrolNo);
        }
    }
}
