/*
 * Returns every LG_FFF_MARK row of the current firm, with no filtering or ordering, through the
 * query builder inherited from FirmRepositoryBase.
 */
using System.Collections.Generic;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{
    public class LG_FFF_MARKRepository : FirmRepositoryBase
    {
        public LG_FFF_MARKRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext) : base(dbHelper, logoContext, firmContext)
        {
        }

        public List<LG_FFF_MARK> Listele()
        {
            return Select().From<LG_FFF_MARK>().ToList<LG_FFF_MARK>();
        }
    }
}
