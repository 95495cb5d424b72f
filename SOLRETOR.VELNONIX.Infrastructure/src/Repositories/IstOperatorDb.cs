
/*
 * Binds the generic Repository base to the ISTOPERATOR model and passes the database context and
 * logger factory to it unchanged.
 */
using Microsoft.Extensions.Logging;


namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class IstOperatorDb : Repository<VELNONIX.ApplicationCore.Models.ISTOPERATOR>
    {
        public IstOperatorDb(DataAccess.VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        { }
    }
}
