/*
 * Reads shipping agent rows: all of them, or the first row whose CODE equals a given code.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Models;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Repositories
{
    public class L_SHPAGENTRepository : LogoRepositoryBase
    {
        public L_SHPAGENTRepository(IDbHelper dbHelper, LogoContext logoContext) : base(dbHelper, logoContext)
        {
        }

        public List<L_SHPAGENT> Bul()
        {
            return Select().From<L_SHPAGENT>().ToList<L_SHPAGENT>();
        }

        public L_SHPAGENT KodIleBul(string code)
        {
            Check.NotNull(code, nameof(code));

            // The code is escaped with ParameterHelper.EscapeString and then placed between single
            // quotes in the filter. A null code is rejected before that.
            var kod = ParameterHelper.EscapeString(code);
            return Select()
             .From<L_SHPAGENT>()
             .Where("CODE = '" + kod + "'")
             .FirstOrDefault<L_SHPAGENT>();
        }
    }
}
