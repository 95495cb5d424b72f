/*
 * Marks a serial/lot row of a depot transfer line as modified; no query runs and nothing is
 * written until the context is saved.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
	public class DepoTransferFisSatiriSeriLotDb : Repository<DepoTransferiFisSatiriSeriLot>
	{
		public DepoTransferFisSatiriSeriLotDb(SELNOTIADbContext dbContext) : base(dbContext)
		{
		}

		public void Guncelle(DepoTransferiFisSatiriSeriLot entity)
		{
			DbContext.Entry(entity).State = EntityState.Modified;
		}
	}
}
