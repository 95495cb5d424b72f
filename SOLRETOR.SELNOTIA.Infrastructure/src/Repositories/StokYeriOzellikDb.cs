/*
 * Repository for StokYeriOzellik entities that adds nothing beyond what the Repository base class
 * provides.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class StokYeriOzellikDb : Repository<StokYeriOzellik>
    {
        public StokYeriOzellikDb(SELNOTIADbContext dbContext) : base(dbContext)
        {
        }
    }
}
