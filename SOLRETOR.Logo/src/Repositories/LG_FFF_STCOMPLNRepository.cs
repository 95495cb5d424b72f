/*
 * Provides read-only access to LG_FFF_STCOMPLN rows. It can return a filtered list, a paged list
 * ordered by LOGICALREF, or all rows whose MAINCREF equals a given id.
 */
using SOLRETOR.Logo.Core.Data;
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Repositories
{
    public class LG_FFF_STCOMPLNRepository : FirmRepositoryBase
    {
        public LG_FFF_STCOMPLNRepository(IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext)
            : base(dbHelper, logoContext, firmContext)
        {
        }

        public List<LG_FFF_STCOMPLN> Bul(MalzemeKarmaKoliFiltre filtre)
        {
            Check.NotNull(filtre, "filtre");

            return Select().From<LG_FFF_STCOMPLN>().Where(filtre).ToList<LG_FFF_STCOMPLN>();
        }

        public SayfaListe<LG_FFF_STCOMPLN> Bul(MalzemeKarmaKoliSayfaFiltre filtre)
        {
            Check.NotNull(filtre, "filtre");

            return Select().From<LG_FFF_STCOMPLN>().Where(filtre).OrderBy("LOGICALREF").ToPaginatedList<LG_FFF_STCOMPLN>(filtre);
        }

        /// <summary>
        /// This returns a list because any number of rows can carry the same MAINCREF. An empty
        /// list means none matched.
        /// </summary>
        public List<LG_FFF_STCOMPLN> AnaMalzemeIdIleBul(int anaMalzemeId)
        {
            Check.Reference(anaMalzemeId, "anaMalzemeId");

            return Select().From<LG_FFF_STCOMPLN>().Where($"MAINCREF = {anaMalzemeId}").ToList<LG_FFF_STCOMPLN>();
        }
    }
}
