/*
 * Fetches the LG_FFF_PAYLINES rows whose PAYPLANREF equals the given reference, for the current
 * firm. The reference is validated with Check.Reference before it is written into the condition.
 * No ORDER BY is added, so rows come back in whatever order the database returns them.
 */
using System.Collections.Generic;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{
    public class LG_FFF_PAYLINESRepository : FirmRepositoryBase
    {
        public LG_FFF_PAYLINESRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext) : base(dbHelper, logoContext, firmContext)
        {
        }

        public List<LG_FFF_PAYLINES> OdemePlaniReferansiIleBul(int odemePlaniReferansi)
        {
            Check.Reference(odemePlaniReferansi, nameof(odemePlaniReferansi));

            return Select()
                .From<LG_FFF_PAYLINES>()
                .Where($"PAYPLANREF = {odemePlaniReferansi}")
                .ToList<LG_FFF_PAYLINES>();
        }
    }
}
