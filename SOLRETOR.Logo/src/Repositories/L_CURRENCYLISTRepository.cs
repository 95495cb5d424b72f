/*
 * Reads a firm's currency list rows. It returns either all of them sorted by currency type, or the
 * single row for one CURTYPE value.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Models;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Repositories
{
    public class L_CURRENCYLISTRepository : LogoRepositoryBase
    {
        public L_CURRENCYLISTRepository(IDbHelper dbHelper, LogoContext logoContext) : base(dbHelper, logoContext)
        {
        }

        public List<L_CURRENCYLIST> FirmaNoIleBul(short firmaNo)
        {
            Check.FirmNo(firmaNo, nameof(firmaNo));

            return Select()
                .From<L_CURRENCYLIST>()
                .Where($"FIRMNR = {firmaNo}")
                .OrderBy("CURTYPE")
                .ToList<L_CURRENCYLIST>();
        }

        public L_CURRENCYLIST DovizTuruIleBul(short firmaNo, CURTYPE curType)
        {
            Check.FirmNo(firmaNo, nameof(firmaNo));
            // Rejects CURTYPE values outside the enum, then embeds the short value next to the
            // firm number. The first match or null is returned.
            Check.EnumDefined(curType, nameof(curType));

            return Select()
                .From<L_CURRENCYLIST>()
                .Where($"FIRMNR = {firmaNo} AND CURTYPE = {(short)curType}")
                .FirstOrDefault<L_CURRENCYLIST>();
        }
    }
}
