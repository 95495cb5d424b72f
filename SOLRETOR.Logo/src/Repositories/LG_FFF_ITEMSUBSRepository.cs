/*
 * Reads item substitute rows from the firm's substitute table through a filter. Results are always
 * ordered by main item, then priority, line number and reference. Because of this ordering,
 * AnaMalzemeIdIleBul, which builds a filter from a single main item id, gets that item's
 * substitutes in priority order.
 */
using SOLRETOR.Logo.Filters;
using SOLRETOR.Logo.Models;
using System.Collections.Generic;

namespace SOLRETOR.Logo.Repositories
{
    /// <summary>
    /// LG_{d}_ITEMSUBS alternatif stok tablo repository sınıfı
    /// </summary>
    public class LG_FFF_ITEMSUBSRepository : FirmRepositoryBase
    {
        public LG_FFF_ITEMSUBSRepository(SOLRETOR.Logo.Core.Data.IDbHelper dbHelper, LogoContext logoContext, FirmContext firmContext) : base(dbHelper, logoContext, firmContext)
        {
        }

        #region Kaydı Getirme

        public System.Collections.Generic.List<LG_FFF_ITEMSUBS> Bul(MalzemeAlternatifiFiltre filtre)
        {
            Check.NotNull(filtre, "filtre");

            return Select()
                .From<LG_FFF_ITEMSUBS>()
                .Where(filtre)
                .OrderBy("MAINITEMREF, PRIORITY, LINENO_, LOGICALREF")
                .ToList<LG_FFF_ITEMSUBS>();
        }

        public System.Collections.Generic.List<LG_FFF_ITEMSUBS> AnaMalzemeIdIleBul(int anaMalzemeId)
        {
            Check.Reference(anaMalzemeId, "anaMalzemeId");

            return Bul(new MalzemeAlternatifiFiltre { AnaMalzemeId = anaMalzemeId });
        }

        #endregion
    }
}
