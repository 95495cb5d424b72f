/*
 * Lists every L_DRIVERS row sorted by NAME, with no filter and no writes.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Models;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Repositories
{
    public class L_DRIVERSRepository : LogoRepositoryBase
    {
        public L_DRIVERSRepository(IDbHelper dbHelper, LogoContext logoContext) : base(dbHelper, logoContext)
        {
        }

        public List<L_DRIVERS> Listele()
        {
            return Select()
                .From<L_DRIVERS>()
                .OrderBy(nameof(L_DRIVERS.NAME))
                .ToList<L_DRIVERS>();
        }
    }
}
