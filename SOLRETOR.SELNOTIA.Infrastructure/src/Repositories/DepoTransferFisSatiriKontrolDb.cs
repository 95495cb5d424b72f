/*
 * Checks whether a control number already exists among the stored depot transfer line control
 * rows, so a caller can refuse a repeat.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
	public class DepoTransferFisSatiriKontrolDb : Repository<DepoTransferFisSatiriKontrol>
	{
		public DepoTransferFisSatiriKontrolDb(SELNOTIADbContext dbContext) : base(dbContext)
		{
		}

		/// <summary>
		/// Every row is searched, not just the controls of one line.
		/// </summary>
		public bool TekrarKontrolNoVarMi(string kontrolNo)
		{
			return this.DbContext.DepoTransferFisSatiriKontrol.Any(x => x.KontrolNo == kontrolNo);
		}
	}
}
