/*
 * Queries, inserts, updates and deletes LG_FFF_PP_EMFICHE period rows. Deleting a header also
 * removes the LG_FFF_PP_EMFLINE rows that point at it through ACCFICHEREF, so no lines are left
 * without their header.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Filters;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Repositories
{
    public class LG_FFF_PP_EMFICHERepository : PeriodRepositoryBase
    {
        public LG_FFF_PP_EMFICHERepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext, PeriodContext periodContext) : base(dbHelper, logoContext, firmContext, periodContext)
        {
        }

        public List<LG_FFF_PP_EMFICHE> Bul(MuhasebeFisiFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));
            return Select()
                .From<LG_FFF_PP_EMFICHE>()
                .Where(filtre)
                .ToList<LG_FFF_PP_EMFICHE>();
        }

        public void Ekle(LG_FFF_PP_EMFICHE emfiche)
        {
            Check.NotNull(emfiche, nameof(emfiche));
            Insert(emfiche);
        }

        /// <summary>
        /// LOGICALREF must pass Check.Reference before Update, and Update's integer result is
        /// returned.
        /// </summary>
        public int Guncelle(LG_FFF_PP_EMFICHE emfiche)
        {
            Check.NotNull(emfiche, nameof(emfiche));
            Check.Reference(emfiche.LOGICALREF, nameof(emfiche.LOGICALREF));
            return Update(emfiche);
        }

        /// <summary>
        /// Both DELETE statements are sent as one text in a single ExecuteNonQuery call: the lines
        /// go first, then the header. For example, logicalref 42 deletes every line with
        /// ACCFICHEREF = 42 and then the header with LOGICALREF = 42.
        /// </summary>
        public void Sil(int logicalref)
        {
            Check.Reference(logicalref, nameof(logicalref));
            var sql = $@"
DELETE FROM {TableName<LG_FFF_PP_EMFLINE>()} WHERE ACCFICHEREF = {logicalref}
DELETE FROM {TableName<LG_FFF_PP_EMFICHE>()} WHERE LOGICALREF = {logicalref}";
            Database.ExecuteNonQuery(sql);
        }
    }
}
