/*
 * Repository for MalCikisHazirlikFisSatiri entities; it adds no members and passes the
 * SELNOTIADbContext to the generic Repository base.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories;

public class MalCikisHazirlikFisSatiriDb : Repository<MalCikisHazirlikFisSatiri>
{
    public MalCikisHazirlikFisSatiriDb(SELNOTIADbContext dbContext) : base(dbContext)
    {
    }
}
