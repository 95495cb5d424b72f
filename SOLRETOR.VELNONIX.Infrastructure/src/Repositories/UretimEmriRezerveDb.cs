using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    /// <inheritdoc cref="IUretimEmriRezerveDb"/>
    public class UretimEmriRezerveDb : Repository<URETIMEMRI_REZERV>
    {
        /// <inheritdoc cref="Repository{TEntity}"/>
        public UretimEmriRezerveDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        {
        }

        /// <summary>
        /// Kriterlere uygun kayıtları döndürür.
        /// </summary>
        /// <param name="firmaNo">Firma numarası.</param>
        /// <returns><see cref="URETIMEMRI_REZERV"/> modellerinden oluşan liste.</returns>
        public List<URETIMEMRI_REZERV> Listele(short firmaNo)
        {
            // Returns every reservation of the firm; an unknown firm yields an empty list, never
            // null.
            return DbContext.URETIMEMRI_REZERV
                .Where(x => x.FIRMANO == firmaNo)
                .ToList();
        }

        /// <summary>
        /// ID değerine göre üretimin rezerve bilgisini döndürür.
        /// </summary>
        /// <param name="id">Aranan üretimin ID'si.</param>
        /// <returns>Veri tabanındaki ilgili üretimin rezerve bilgisi.</returns>
        public URETIMEMRI_REZERV IdIleBul(int id)
        {
            // Returns null when no reservation has this REZERVID.
            return DbContext.URETIMEMRI_REZERV.FirstOrDefault(x => x.REZERVID == id);
        }

        /// <summary>
        /// Üretim ID değerine göre üretimin rezerve bilgisini döndürür.
        /// </summary>
        /// <param name="uretimId">Aranan üretimin üretim ID'si.</param>
        /// <returns>Veri tabanındaki ilgili üretimin rezerve bilgisi.</returns>
        public List<URETIMEMRI_REZERV> UretimIdIleBul(int uretimId)
        {
            // One production can have several reservations, so this returns a list, empty when
            // none match.
            return DbContext.URETIMEMRI_REZERV.Where(x => x.URETIMREF == uretimId).ToList();
        }
    }
}
