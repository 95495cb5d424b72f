/*
 * Queries, inserts, updates and deletes rows of the LG_FFF_PP_DEMANDFICHE period table through the
 * query builder and helpers from PeriodRepositoryBase. The two Bul overloads differ by filter
 * type: one returns every match, and the other returns one page. Updates and deletes are keyed on
 * LOGICALREF.
 */
using SOLRETOR.Logo.Core.Data;
using System.Collections.Generic;
using System.Linq;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Filters;

namespace SOLRETOR.Logo.Repositories
{
    public class LG_FFF_PP_DEMANDFICHERepository : PeriodRepositoryBase
    {
        public LG_FFF_PP_DEMANDFICHERepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext, PeriodContext periodContext) : base(dbHelper, logoContext, firmContext, periodContext)
        {
        }

        public List<LG_FFF_PP_DEMANDFICHE> Bul(TalepFisiFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));
            return Select()
                .From<LG_FFF_PP_DEMANDFICHE>("DEMANDFICHE")
                .Where(filtre)
                .ToList<LG_FFF_PP_DEMANDFICHE>();
        }

        /// <summary>
        /// The same filter object supplies both the WHERE conditions and the page parameters, and
        /// ordering by LOGICALREF keeps the row order fixed from page to page.
        /// </summary>
        public SayfaListe<LG_FFF_PP_DEMANDFICHE> Bul(TalepFisiSayfaFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));
            return Select()
                .From<LG_FFF_PP_DEMANDFICHE>("DEMANDFICHE")
                .Where(filtre)
                .OrderBy("LOGICALREF")
                .ToPaginatedList<LG_FFF_PP_DEMANDFICHE>(filtre);
        }

        /// <summary>
        /// Selects by LOGICALREF, which Check.Reference validates first, and returns the
        /// FirstOrDefault result.
        /// </summary>
        public LG_FFF_PP_DEMANDFICHE IdIleBul(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));
            return Select()
                .From<LG_FFF_PP_DEMANDFICHE>()
                .Where($"LOGICALREF = {logicalref}")
                .FirstOrDefault<LG_FFF_PP_DEMANDFICHE>();
        }

        public void Ekle(LG_FFF_PP_DEMANDFICHE demandfiche)
        {
            Check.NotNull(demandfiche, nameof(demandfiche));
            Insert(demandfiche);
        }

        public void Guncelle(LG_FFF_PP_DEMANDFICHE demandfiche)
        {
            Check.NotNull(demandfiche, nameof(demandfiche));
            Check.Reference(demandfiche.LOGICALREF, nameof(demandfiche.LOGICALREF));
            Update(demandfiche);
        }

        /// <summary>
        /// The raw statement removes only the header row with this LOGICALREF; DEMANDLINE rows
        /// pointing at it through DEMANDFICHEREF are not deleted here.
        /// </summary>
        public void Sil(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));
            var sql = $"DELETE FROM {TableName<LG_FFF_PP_DEMANDFICHE>()} WHERE LOGICALREF = {logicalref}";
            Database.ExecuteNonQuery(sql);
        }
    }
}
