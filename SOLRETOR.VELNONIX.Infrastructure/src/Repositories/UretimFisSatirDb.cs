using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    /// <inheritdoc cref="IUretimFisSatirDb"/>
    public class UretimFisSatirDb : Repository<UretimFisSatir>
    {
        /// <inheritdoc cref="Repository{TEntity}"/>
        public UretimFisSatirDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        {
        }

        /// <summary>
        /// Kriterlere uygun kayıtları döndürür.
        /// </summary>
        /// <param name="filtre">Ürünlerin filtreleneceği değerler.</param>
        /// <returns><see cref="UretimFisSatir"/> modellerinden oluşan liste.</returns>
        public List<UretimFisSatir> Bul(UretimFisSatirFiltre filtre)
        {
            // All narrowing is left to the filter; with no criteria set, the whole table is read.
            return filtre.Uygula(DbContext.UretimFisSatir).ToList();
        }

        /// <summary>
        /// Üretim Fiş ID değerine göre üretim fiş sattır bilgisini döndürür.
        /// </summary>
        /// <param name="uretimFisId">Aranan üretim fiş satırının fiş ID'si.</param>
        /// <returns>Veri tabanındaki ilgili üretimin üretim fiş satır bilgileri.</returns>
        public List<UretimFisSatir> UretimFisIdIleBul(int uretimFisId)
        {
            // Matches lines by their slip id; an unknown id yields an empty list.
            return DbContext.UretimFisSatir.Where(x => x.UretimFisId == uretimFisId).ToList();
        }

        /// <summary>
        /// Üretim ID değerine göre üretim fiş sattır bilgisini döndürür.
        /// </summary>
        /// <param name="uretimId">Aranan üretim fiş satırının üretim ID'si.</param>
        /// <returns>Veri tabanındaki ilgili üretimin üretim fiş satır bilgileri.</returns>
        public List<UretimFisSatir> UretimIdIleBul(int uretimId)
        {
            // Matches lines directly by production id, so it finds lines across all slips of that
            // production without loading the slips.
            return DbContext.UretimFisSatir.Where(x => x.UretimId == uretimId).ToList();
        }
    }
}
