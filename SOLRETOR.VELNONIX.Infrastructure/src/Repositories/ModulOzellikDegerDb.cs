/*
 * Loads MODULOZELLIKDEGER rows for one module pair through the repository base's DbContext.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using SOLRETOR.VELNONIX.ApplicationCore.Models;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    public class ModulOzellikDegerDb : Repository<MODULOZELLIKDEGER>
    {
        public ModulOzellikDegerDb(VELNONIXDbContext dbContext,ILoggerFactory loggerFactory) : base(dbContext,loggerFactory)
        {
        }

        public List<MODULOZELLIKDEGER> ModulIdveModulRefIleBul(int modulId,int modulRef)
        {
            // modulId is matched against REF; all matching rows come back, as an empty list rather
            // than null when none match.
            return DbContext.MODULOZELLIKDEGER.Where(x => x.REF == modulId && x.MODULREF == modulRef).ToList();
        }

    }
}
