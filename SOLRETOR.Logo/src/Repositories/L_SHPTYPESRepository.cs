/*
 * Reads shipment type rows: all of them, or the first row whose SCODE equals a given code.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Models;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Repositories
{
    public class L_SHPTYPESRepository : LogoRepositoryBase
    {
        public L_SHPTYPESRepository(IDbHelper dbHelper, LogoContext logoContext) : base(dbHelper, logoContext)
        {
        }

        public List<L_SHPTYPES> Bul()
        {
            return Select().From<L_SHPTYPES>().ToList<L_SHPTYPES>();
        }

        public L_SHPTYPES KodIleBul(string code) 
        {
            Check.NotNull(code, nameof(code));

            // This is the same lookup as for shipping agents, but on SCODE. The code is escaped
            // and quoted before it is embedded, and a null code is refused beforehand.
            var kod = ParameterHelper.EscapeString(code);
            return Select()
             .From<L_SHPTYPES>()
             .Where("SCODE = '" + kod + "'")
             .FirstOrDefault<L_SHPTYPES>();
        }
    }
}
