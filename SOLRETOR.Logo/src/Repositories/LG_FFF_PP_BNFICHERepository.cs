/*
 * Reads LG_FFF_PP_BNFICHE rows. The class derives from PeriodRepositoryBase, so it takes a
 * PeriodContext as well as the firm context. Rows are found either with a BankaFisiFiltre or by
 * FICHENO. The number lookup escapes its input through a ParameterHelper instance before quoting
 * it into the condition, and returns the first match or null.
 */
#nullable disable
using System.Collections.Generic;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{
    public class LG_FFF_PP_BNFICHERepository : PeriodRepositoryBase
    {
        public LG_FFF_PP_BNFICHERepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext, PeriodContext periodContext) : base(dbHelper, logoContext, firmContext, periodContext)
        {
        }

        public List<LG_FFF_PP_BNFICHE> Bul(BankaFisiFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));

            return Select()
                .From<LG_FFF_PP_BNFICHE>()
                .Where(filtre)
                .ToList<LG_FFF_PP_BNFICHE>();
        }

        public LG_FFF_PP_BNFICHE FisNoIleBul(string fisNo)
        {
            Check.NotNull(fisNo, nameof(fisNo));

            var p = new ParameterHelper();

            return Select()
                .From<LG_FFF_PP_BNFICHE>()
                .Where($"FICHENO = '{p.EscapeString(fisNo)}'")
                .FirstOrDefault<LG_FFF_PP_BNFICHE>();
        }
    }
}
