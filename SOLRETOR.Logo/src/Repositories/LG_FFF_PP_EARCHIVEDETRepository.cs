/*
 * Looks up, inserts and updates LG_FFF_PP_EARCHIVEDET period rows. Lookups go through the
 * INVOICEREF column rather than the row's own LOGICALREF, and Guncelle hands back the integer
 * returned by the base Update.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using System.Linq;

namespace SOLRETOR.Logo.Repositories
{
    public class LG_FFF_PP_EARCHIVEDETRepository : PeriodRepositoryBase
    {
        public LG_FFF_PP_EARCHIVEDETRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext, PeriodContext periodContext) : base(dbHelper, logoContext, firmContext, periodContext)
        {
        }

        /// <summary>
        /// Returns the first row whose INVOICEREF equals invoiceref; no ordering is set, so when
        /// several rows share an invoice, which one is returned is up to the database.
        /// </summary>
        public LG_FFF_PP_EARCHIVEDET FaturaReferansiIleBul(int invoiceref)
        {
            Check.Reference(invoiceref, nameof(invoiceref));
            return Select()
                .From<LG_FFF_PP_EARCHIVEDET>()
                .Where($"INVOICEREF = {invoiceref}")
                .FirstOrDefault<LG_FFF_PP_EARCHIVEDET>();
        }

        public void Ekle(LG_FFF_PP_EARCHIVEDET earchivedet)
        {
            Check.NotNull(earchivedet, nameof(earchivedet));
            Insert(earchivedet);
        }

        /// <summary>
        /// LOGICALREF must pass Check.Reference before Update, which is keyed on it; Update's
        /// integer result is returned unchanged.
        /// </summary>
        public int Guncelle(LG_FFF_PP_EARCHIVEDET earchivedet)
        {
            Check.NotNull(earchivedet, nameof(earchivedet));
            Check.Reference(earchivedet.LOGICALREF, nameof(earchivedet.LOGICALREF));
            return Update(earchivedet);
        }
    }
}
