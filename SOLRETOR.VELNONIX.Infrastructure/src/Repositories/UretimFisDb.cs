using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Interfaces;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    /// <inheritdoc cref="IUretimFisDb"/>
    public class UretimFisDb : Repository<URETIMFIS>
    {
        /// <inheritdoc cref="Repository{TEntity}"/>
        public UretimFisDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        {
        }

        /// <summary>
        /// Kriterlere uygun kayıtları döndürür.
        /// </summary>
        /// <param name="filtre">Ürünlerin filtreleneceği değerler.</param>
        /// <returns><see cref="URETIMFIS"/> modellerinden oluşan liste.</returns>
        public List<URETIMFIS> Bul(UretimFisFiltre filtre)
        {
            // Starts from the whole URETIMFIS set; any narrowing comes from the filter.
            IQueryable<URETIMFIS> queryable = DbContext.URETIMFIS;

            // A null SatirlariDahilEt is treated as false, so lines load only when asked for.
            if (filtre.SatirlariDahilEt.GetValueOrDefault())
            {
                queryable = queryable.Include(x => x.Satirlar);
            }

            return filtre.Uygula(queryable).ToList();
        }

        /// <summary>
        /// ID değerine göre üretim fişi bilgisini döndürür.
        /// </summary>
        /// <param name="id">Aranan üretim fişinin ID'si.</param>
        /// <returns>Veri tabanındaki ilgili üretim fişinin bilgileri.</returns>
        public URETIMFIS IdIleBul(int id)
        {
            // Always loads the slip lines with the slip; returns null when the id is not found.
            return DbContext.URETIMFIS
                .Include(x => x.Satirlar)
                .Where(x => x.ID == id)
                .FirstOrDefault();
        }

        /// <summary>
        /// Üretim ID değerine göre üretim fişi bilgisini tarihi küçükten büyüğe olacak şekilde döndürür.
        /// </summary>
        /// <param name="uretimId">Aranan üretim fişinin üretim ID'si.</param>
        /// <returns>Veri tabanındaki ilgili üretim fişlerinin bilgileri.</returns>
        public List<URETIMFIS> UretimIdIleBul(int uretimId)
        {
            // Slips come back in date order, earliest first, each with its lines loaded.
            return DbContext.URETIMFIS
                .Include(x => x.Satirlar)
                .Where(x => x.UREF == uretimId)
                .OrderBy(x => x.TARIH)
                .ToList();
        }

        /// <summary>
        /// Returns every slip carrying this GUID without their lines; the result is a list because
        /// the query does not assume the GUID is unique.
        /// </summary>
        public List<URETIMFIS> GuidIleBul(string guid)
        {
            return DbContext.URETIMFIS
                .Where(x => x.GUID == guid)
                .ToList();
        }
    }
}
