/*
 * Gives SayimFisSatiri entities the inherited Repository operations over the given
 * SELNOTIADbContext, and adds no members of its own.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class SayimFisSatiriDb : Repository<SayimFisSatiri>
    {
        public SayimFisSatiriDb(SELNOTIADbContext dbContext) : base(dbContext)
        {

        }
    }
}
