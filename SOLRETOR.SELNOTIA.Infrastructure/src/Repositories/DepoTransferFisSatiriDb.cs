/*
 * Looks up depot transfer slip lines by key and marks a detached line as modified, so the context
 * writes it on its next save.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
	public class DepoTransferFisSatiriDb : Repository<DepoTransferFisSatiri>
	{
		public DepoTransferFisSatiriDb(SELNOTIADbContext dbContext) : base(dbContext)
		{
		}

		/// <summary>
		/// Returns null when no line has this id.
		/// </summary>
		public DepoTransferFisSatiri IdIleBul(int id)
		{
			return this.DbContext.DepoTransferFisSatiri.FirstOrDefault(f => f.Id == id);
		}

		public void Guncelle(DepoTransferFisSatiri depoTransferFisSatiri)
		{
			DbContext.Entry(depoTransferFisSatiri).State = EntityState.Modified;
		}
	}
}
