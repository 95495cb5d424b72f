/*
 * Gives the reason-option rows a repository with no members of its own; it only passes the context
 * and logger factory to the generic base.
 */
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using Microsoft.Extensions.Logging;
using Microsoft.EntityFrameworkCore;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class IsEmriHareketGerekceSecenegiDb : Repository<IsEmriHareketGerekceSecenegi>
    {
        public  IsEmriHareketGerekceSecenegiDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory ) : base(dbContext, loggerFactory )
        {
        }
    }
}
