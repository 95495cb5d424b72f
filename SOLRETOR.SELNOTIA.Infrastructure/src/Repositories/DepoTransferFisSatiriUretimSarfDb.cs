/*
 * Finds which depot transfer lines already consume given production consumption records and
 * returns flat rows that carry the slip id and slip number reached through each line. The second
 * lookup reuses the first and drops the rows that belong to one slip.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
	public class DepoTransferFisSatiriUretimSarfDb : Repository<DepoTransferFisSatiriUretimSarf>
	{
		public DepoTransferFisSatiriUretimSarfDb(SELNOTIADbContext dbContext) : base(dbContext)
		{
		}

		public List<DepoTransferFisSatiriUretimSarfBilgisi> UretimSarfIdlerIleBul(List<int> uretimSarfIdler)
		{
			// Contains becomes an IN filter, so an empty id list gives an empty result.
			return this.DbContext.DepoTransferFisSatiriUretimSarf.Where(x => uretimSarfIdler.Contains(x.UretimSarfId)).Select(x => new DepoTransferFisSatiriUretimSarfBilgisi()
			{
				Id = x.Id,
				DepoTransferFisSatiriId = x.DepoTransferFisSatiriId,
				DepoTransferFisiId = x.DepoTransferFisSatiri.FisId,
				DepoTransferFisNo = x.DepoTransferFisSatiri.Fis.FisNo,
				UretimId = x.UretimId,
				UretimNo = x.UretimNo,
				UretimSarfId = x.UretimSarfId,
				Miktar = x.Miktar,
				UretimSarfMiktari = x.UretimSarfMiktari
			}).ToList();
		}

		public List<DepoTransferFisSatiriUretimSarfBilgisi> DigerFislerdeKullanilanlariBul(List<int> uretimSarfIdler, int haricDepoTransferFisiId)
		{
			// This filter runs in memory after the query: ids [5, 7] with slip 12 excluded keep
			// only matches from other slips.
			return this.UretimSarfIdlerIleBul(uretimSarfIdler).Where(x => x.DepoTransferFisiId != haricDepoTransferFisiId).ToList();
		}
	}
}
