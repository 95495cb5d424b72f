using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
	/// <summary>
	/// Repository for extra consumption records tied to revised work orders.
	/// </summary>
	public class RevizeIsEmriEkSarfDb : Repository<RevizeIsEmriEkSarf>
    {
        public RevizeIsEmriEkSarfDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory)
            : base(dbContext, loggerFactory)
        {
        }

        /// <summary>
        /// İş emri malzeme hareketi Id'sine ait revize iş emri ek sarf kayıtlarını getirir.
        /// </summary>
        /// <param name="isEmriMalzemeHareketiId">İş emri malzeme hareketi Id'si.</param>
        /// <returns>Bulunan revize iş emri ek sarf kayıtları, yoksa boş liste.</returns>
        public List<RevizeIsEmriEkSarf> IsEmriMalzemeHareketiIdIleBul(int isEmriMalzemeHareketiId)
        {
            // Returns an empty list, never null, when no record matches the given material
            // movement id.
            return DbContext.RevizeIsEmriEkSarflar
                .Where(x => x.IsEmriMalzemeHareketiId == isEmriMalzemeHareketiId)
                .ToList();
        }
	}
}
