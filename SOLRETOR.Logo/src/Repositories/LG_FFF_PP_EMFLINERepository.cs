/*
 * Reads LG_FFF_PP_EMFLINE rows by the ACCFICHEREF of their headers, and inserts new rows after a
 * null check.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.Logo.Repositories
{
    public class LG_FFF_PP_EMFLINERepository : PeriodRepositoryBase
    {
        public LG_FFF_PP_EMFLINERepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext, PeriodContext periodContext) : base(dbHelper, logoContext, firmContext, periodContext)
        {
        }

        /// <summary>
        /// An empty list returns an empty result without querying, since "IN ()" is not valid SQL.
        /// Otherwise the ids are joined into a literal list, so ids 3, 8 and 12 give "ACCFICHEREF
        /// IN (3,8,12)".
        /// </summary>
        public List<LG_FFF_PP_EMFLINE> FisIdleriIleBul(List<int> fisIdleri)
        {
            if (fisIdleri?.Count == 0)
                return new List<LG_FFF_PP_EMFLINE>();
            return Select()
                .From<LG_FFF_PP_EMFLINE>()
                .Where($"ACCFICHEREF IN ({string.Join(",", fisIdleri)})")
                .ToList<LG_FFF_PP_EMFLINE>();
        }

        public void Ekle(LG_FFF_PP_EMFLINE emfline)
        {
            Check.NotNull(emfline, nameof(emfline));
            Insert(emfline);
        }
    }
}
