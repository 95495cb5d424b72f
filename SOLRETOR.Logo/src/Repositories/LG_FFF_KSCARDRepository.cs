/*
 * Pages through LG_FFF_KSCARD rows of the current firm that match a KasaFiltre, sorted by CODE.
 * The same filter object supplies both the WHERE conditions and the page settings passed to
 * ToPaginatedList.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Core.Sql.QueryBuilder;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;

namespace SOLRETOR.Logo.Repositories
{
    public class LG_FFF_KSCARDRepository : FirmRepositoryBase
    {
        public LG_FFF_KSCARDRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext) : base(dbHelper, logoContext, firmContext)
        {
        }

        public SayfaListe<LG_FFF_KSCARD> Bul(KasaFiltre filtre)
        {
            return Select()
                .From<LG_FFF_KSCARD>()
                    .Where(filtre)
                    .OrderBy("CODE")
                .ToPaginatedList<LG_FFF_KSCARD>(filtre);
        }
    }
}
