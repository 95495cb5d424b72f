/*
 * Repository for the rows that link production consumption entries to warehouse transfer receipt
 * lines, with a bulk lookup by consumption id.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using SOLRETOR.SELNOTIA.Infrastructure.Repositores.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositores
{
	public class UretimSarfDepoTransferFisSatiriDb : Repository<UretimSarfDepoTransferFisSatiri>
	{
		public UretimSarfDepoTransferFisSatiriDb(SELNOTIADbContext dbContext) : base(dbContext)
		{
		}
        /// <summary>
        /// Returns every row whose UretimSarfId is in the given list, fetched in one query. An
        /// empty list gives an empty result.
        /// </summary>
        public List<UretimSarfDepoTransferFisSatiri> UretimSarfIdlerIleBul(List<int> uretimSarfIdler)
        {
            return DbContext.UretimSarfDepoTransferFisSatiri
                .Where(x => uretimSarfIdler.Contains(x.UretimSarfId))
                .ToList();
        }
    }
}
