/*
 * Reads L_DEFNFLDSD rows: all of them, those of one module, or those of one module and level.
 * Results are always sorted by the remaining key columns in the order MODULENR, LEVEL_, TYP, NR.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Models;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Repositories
{
    public class L_DEFNFLDSDRepository : LogoRepositoryBase
    {
        public L_DEFNFLDSDRepository(IDbHelper dbHelper, LogoContext logoContext) : base(dbHelper, logoContext)
        {
        }

        public List<L_DEFNFLDSD> Listele()
        {
            return Select()
                .From<L_DEFNFLDSD>()
                .OrderBy("MODULENR, LEVEL_, TYP, NR")
                .ToList<L_DEFNFLDSD>();
        }

        public List<L_DEFNFLDSD> ModulNoIleBul(short modulNo)
        {
            // The module number is range-checked with the bounds 0 and short.MaxValue before it is
            // embedded in the filter.
            Check.Range(modulNo, nameof(modulNo), 0, short.MaxValue);

            return Select()
                .From<L_DEFNFLDSD>()
                .Where($"{nameof(L_DEFNFLDSD.MODULENR)} = {modulNo}")
                .OrderBy("LEVEL_, TYP, NR")
                .ToList<L_DEFNFLDSD>();
        }

        public List<L_DEFNFLDSD> ModulNoVeSeviyeIleBul(short modulNo, short seviye)
        {
            Check.Range(modulNo, nameof(modulNo), 0, short.MaxValue);
            // The level must pass Check.Range with the bounds 0 and 1. Both values are embedded as
            // numbers in one WHERE clause.
            Check.Range(seviye, nameof(seviye), 0, 1);

            return Select()
                .From<L_DEFNFLDSD>()
                .Where($"{nameof(L_DEFNFLDSD.MODULENR)} = {modulNo} AND {nameof(L_DEFNFLDSD.LEVEL_)} = {seviye}")
                .OrderBy("TYP, NR")
                .ToList<L_DEFNFLDSD>();
        }
    }
}
