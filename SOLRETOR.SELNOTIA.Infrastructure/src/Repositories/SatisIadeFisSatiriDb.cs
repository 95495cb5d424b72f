/*
 * Repository for SatisIadeFisSatiri entities; it only passes the context to the generic Repository
 * base.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class SatisIadeFisSatiriDb : Repository<SatisIadeFisSatiri>
    {
        public SatisIadeFisSatiriDb(SELNOTIADbContext dbContext) : base(dbContext)
        {
        }
    }
}
