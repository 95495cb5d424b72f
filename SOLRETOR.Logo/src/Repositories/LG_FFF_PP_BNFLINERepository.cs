/*
 * Reads and inserts LG_FFF_PP_BNFLINE rows in the current firm and period context. The lookup
 * matches SOURCEFREF against the given id and returns every matching line, or an empty list when
 * there are none. Insert writes the object as given, after a null check.
 */
using System.Collections.Generic;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{
    public class LG_FFF_PP_BNFLINERepository : PeriodRepositoryBase
    {
        public LG_FFF_PP_BNFLINERepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext, PeriodContext periodContext) : base(dbHelper, logoContext, firmContext, periodContext)
        {
        }

        public List<LG_FFF_PP_BNFLINE> FisIdIleBul(int fisId)
        {
            return Select()
                .From<LG_FFF_PP_BNFLINE>()
                .Where($"SOURCEFREF = {fisId}")
                .ToList<LG_FFF_PP_BNFLINE>();
        }

        public void Ekle(LG_FFF_PP_BNFLINE bnfline)
        {
            Check.NotNull(bnfline, nameof(bnfline));

            Insert(bnfline);
        }
    }
}
