/*
 * Reads LG_FFF_UNITSETF rows in three ways: all rows, one row by LOGICALREF, or one row by CODE.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Models;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Repositories
{
    public class LG_FFF_UNITSETFRepository : FirmRepositoryBase
    {
        public LG_FFF_UNITSETFRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext)
            : base(dbHelper, logoContext, firmContext)
        { }

        public List<LG_FFF_UNITSETF> Listele()
        {
            return Select().From<LG_FFF_UNITSETF>().ToList<LG_FFF_UNITSETF>();
        }

        public LG_FFF_UNITSETF ReferansIleBul(int logicalref)
        {
            Check.Reference(logicalref, "logicalref");

            // FirstOrDefault returns the default value when no row has this LOGICALREF.
            return Select().From<LG_FFF_UNITSETF>().Where($"LOGICALREF = {logicalref}").FirstOrDefault<LG_FFF_UNITSETF>();
        }

        public LG_FFF_UNITSETF KodIleBul(string code)
        {
            Check.NotNull(code, "code");

            // The code is escaped with ParameterHelper.EscapeString before it is placed inside
            // quotes. If several rows share a code, FirstOrDefault returns whichever one the query
            // yields first.
            var escaped = ParameterHelper.EscapeString(code);
            return Select().From<LG_FFF_UNITSETF>().Where("CODE = '" + escaped + "'").FirstOrDefault<LG_FFF_UNITSETF>();
        }
    }
}
