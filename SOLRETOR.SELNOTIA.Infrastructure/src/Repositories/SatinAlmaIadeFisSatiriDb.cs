/*
 * Repository for SatinAlmaIadeFisSatiri entities that adds nothing to the generic Repository base
 * it inherits.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
	public class SatinAlmaIadeFisSatiriDb : Repository<SatinAlmaIadeFisSatiri>
    {
        public SatinAlmaIadeFisSatiriDb(SELNOTIADbContext dbContext) : base(dbContext)
        {
        }
    }
}
