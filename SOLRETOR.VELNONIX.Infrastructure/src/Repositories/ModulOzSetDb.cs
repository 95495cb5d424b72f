/*
 * Finds one MODULOZSET row by its REF and MODULREF columns through the repository base's
 * DbContext.
 */
using System.Linq;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class ModulOzSetDb : Repository<MODULOZSET>
    {
        public ModulOzSetDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }

        public MODULOZSET ModulIdveModulRefIleBul(int modulId, int modulRef)
        {
            // modulId is matched against REF; null is returned when no row matches.
            return DbContext.MODULOZSET.FirstOrDefault(x => x.REF == modulId && x.MODULREF == modulRef);
        }
    }
}
