/*
 * Looks up, inserts and updates LG_FFF_PP_EINVOICEDET period rows, which can be reached either
 * through INVOICEREF or through STFREF. Both lookups take the first matching row with no ordering.
 * Guncelle passes back the integer from the base Update.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Models;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using System.Linq;

namespace SOLRETOR.Logo.Repositories
{
    public class LG_FFF_PP_EINVOICEDETRepository : PeriodRepositoryBase
    {
        public LG_FFF_PP_EINVOICEDETRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext, PeriodContext periodContext) : base(dbHelper, logoContext, firmContext, periodContext)
        {
        }

        public LG_FFF_PP_EINVOICEDET FaturaReferansiIleBul(int invoiceref)
        {
            Check.Reference(invoiceref, nameof(invoiceref));
            return Select()
                .From<LG_FFF_PP_EINVOICEDET>()
                .Where($"INVOICEREF = {invoiceref}")
                .FirstOrDefault<LG_FFF_PP_EINVOICEDET>();
        }

        /// <summary>
        /// Works like the INVOICEREF lookup but matches on STFREF, which Check.Reference validates
        /// first; when several rows match, no ordering decides which one comes back.
        /// </summary>
        public LG_FFF_PP_EINVOICEDET StokFisiReferansiIleBul(int stfref)
        {
            Check.Reference(stfref, nameof(stfref));
            return Select()
                .From<LG_FFF_PP_EINVOICEDET>()
                .Where($"STFREF = {stfref}")
                .FirstOrDefault<LG_FFF_PP_EINVOICEDET>();
        }

        public void Ekle(LG_FFF_PP_EINVOICEDET earchivedet)
        {
            Check.NotNull(earchivedet, nameof(earchivedet));
            Insert(earchivedet);
        }

        /// <summary>
        /// LOGICALREF must pass Check.Reference before Update, whose integer result is returned as
        /// is.
        /// </summary>
        public int Guncelle(LG_FFF_PP_EINVOICEDET earchivedet)
        {
            Check.NotNull(earchivedet, nameof(earchivedet));
            Check.Reference(earchivedet.LOGICALREF, nameof(earchivedet.LOGICALREF));
            return Update(earchivedet);
        }
    }
}
