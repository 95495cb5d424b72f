/*
 * Reads LG_FFF_PAYPLANS rows for the current firm and can attach each plan's LG_FFF_PAYLINES rows.
 * The filtered search runs at most two queries. The first fetches the plans, and the second
 * fetches all their lines at once. Those lines are grouped by PAYPLANREF and handed to the
 * matching plan. Single plans can also be found by LOGICALREF or by CODE.
 */
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{
    public class LG_FFF_PAYPLANSRepository : FirmRepositoryBase
    {
        public LG_FFF_PAYPLANSRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext) : base(dbHelper, logoContext, firmContext)
        {
        }

        public List<LG_FFF_PAYPLANS> Listele()
        {
            return Select().From<LG_FFF_PAYPLANS>().ToList<LG_FFF_PAYPLANS>();
        }

        public List<LG_FFF_PAYPLANS> Bul(OdemePlaniFiltre filtre, bool satirlariDahilEt = false)
        {
            Check.NotNull(filtre, nameof(filtre));

            var planlar = Select()
                .From<LG_FFF_PAYPLANS>()
                .Where(filtre)
                .ToList<LG_FFF_PAYPLANS>();

            // Returning early when lines are not wanted or no plan matched means the IN list below
            // is never built from an empty set.
            if (!satirlariDahilEt || !planlar.Any())
            {
                return planlar;
            }

            // Turns the plan references into a comma list. For example, plans 5, 9 and 12 give
            // "5,9,12" for the IN condition.
            string planReferanslari = string.Join(",", planlar.Select(x => x.LOGICALREF));

            var satirlar = Select()
                .From<LG_FFF_PAYLINES>()
                .Where($"PAYPLANREF IN ({planReferanslari})")
                .OrderBy("PAYPLANREF, LINENO_")
                .ToList<LG_FFF_PAYLINES>()
                .GroupBy(x => x.PAYPLANREF)
                .ToDictionary(x => x.Key, x => x.ToList());

            foreach (var plan in planlar)
            {
                // A plan with no returned lines gets an empty list rather than keeping its
                // previous PAYLINES value.
                plan.PAYLINES = satirlar.TryGetValue(plan.LOGICALREF, out var payline) ? payline : new List<LG_FFF_PAYLINES>();
            }

            return planlar;
        }
        
        public LG_FFF_PAYPLANS IdIleBul(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));

            return Select()
                .From<LG_FFF_PAYPLANS>()
                .Where($"LOGICALREF = {logicalref}")
                .FirstOrDefault<LG_FFF_PAYPLANS>();
        }

        public LG_FFF_PAYPLANS KodIleBul(string code)
        {
            Check.NotNull(code, nameof(code));

            // The code is escaped before it is quoted into the condition. The result is null when
            // no plan has that code.
            string query = ParameterHelper.EscapeString(code);

            return Select()
                .From<LG_FFF_PAYPLANS>()
                .Where($"CODE = '{query}'")
                .FirstOrDefault<LG_FFF_PAYPLANS>();
        }
    }
}
