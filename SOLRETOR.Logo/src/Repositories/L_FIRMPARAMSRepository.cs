/*
 * Reads firm parameter rows, either all of them ordered by firm number or only those of one firm.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Models;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Repositories
{
    public class L_FIRMPARAMSRepository : LogoRepositoryBase
    {
        public L_FIRMPARAMSRepository(IDbHelper dbHelper, LogoContext logoContext) : base(dbHelper, logoContext)
        {
        }

        public List<L_FIRMPARAMS> Listele()
        {
            return Select()
                .From<L_FIRMPARAMS>()
                .OrderBy(nameof(L_FIRMPARAMS.FIRMNR))
                .ToList<L_FIRMPARAMS>();
        }

        public List<L_FIRMPARAMS> FirmaNoIleBul(short firmaNo)
        {
            // After the firm number is validated, all of that firm's rows are returned as a list
            // rather than as a single row.
            Check.FirmNo(firmaNo, nameof(firmaNo));

            return Select()
                .From<L_FIRMPARAMS>()
                .Where($"FIRMNR = {firmaNo}")
                .ToList<L_FIRMPARAMS>();
        }
    }
}
