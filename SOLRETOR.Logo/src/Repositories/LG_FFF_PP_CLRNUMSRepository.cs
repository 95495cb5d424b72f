/*
 * Reads and writes LG_FFF_PP_CLRNUMS rows for the current firm and period. Rows can be found with
 * a CariRiskBilgileriFiltre or by CLCARDREF. The CLCARDREF lookup returns only the first match, or
 * null when there is none. Insert writes the object as given. Update needs a valid LOGICALREF and
 * returns nothing, ignoring the count that Update produces.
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
    public class LG_FFF_PP_CLRNUMSRepository : PeriodRepositoryBase
    {
        public LG_FFF_PP_CLRNUMSRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext, PeriodContext periodContext) : base(dbHelper, logoContext, firmContext, periodContext)
        {
        }

        /// <summary>
        /// Verilen filtreleme seçeneklerine göre cari risk bilgilerini getirir.
        /// </summary>
        public List<LG_FFF_PP_CLRNUMS> Bul(CariRiskBilgileriFiltre filtre)
        {
            Check.NotNull(filtre, nameof(filtre));

            return Select()
                .From<LG_FFF_PP_CLRNUMS>()
                .Where(filtre)
                .ToList<LG_FFF_PP_CLRNUMS>();
        }

        /// <summary>
        /// Cari referansını kullanarak ilgili cari bilgisini veritabanından getirir
        /// </summary>
        /// <param name="cariId">Cari referansı</param>
        public LG_FFF_PP_CLRNUMS CariIdIleBul(int cariId)
        {
            Check.NotNull(cariId, nameof(cariId));

            return Select()
                .From<LG_FFF_PP_CLRNUMS>()
                .Where($"CLCARDREF = {cariId}")
                .FirstOrDefault<LG_FFF_PP_CLRNUMS>();
        }

        public void Ekle(LG_FFF_PP_CLRNUMS clrnums)
        {
            Check.NotNull(clrnums, nameof(clrnums));

            Insert(clrnums);
        }

        public void Guncelle(LG_FFF_PP_CLRNUMS clrnums)
        {
            Check.NotNull(clrnums, nameof(clrnums));
            // Update identifies the row by LOGICALREF, so that reference is validated before
            // writing.
            Check.Reference(clrnums.LOGICALREF, nameof(clrnums.LOGICALREF));

            Update(clrnums);
        }
    }
}
