/*
 * Holds locks that tie outgoing goods slip lines to a slip draft, so a caller can see which lines
 * a draft of a given type already holds and who owns that draft.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
	public class FisSatiriKilidiDb : Repository<FisSatiriKilidi>
	{
		public FisSatiriKilidiDb(SELNOTIADbContext dbContext) : base(dbContext)
		{
		}

		public List<FisSatiriKilidi> MalCikisFisSatiriIdleriIleBul(FisTaslagiTuru tur, List<int> malCikisFisSatiriIdleri)
		{
			// Each lock comes with its draft and that draft's user.
			return this.DbContext.FisSatiriKilidi.Include(x => x.FisTaslagi).ThenInclude(x => x.Kullanici).Where(x => x.Tur == tur && malCikisFisSatiriIdleri.Contains(x.MalCikisFisSatiriId)).ToList();
		}

		public void Ekle(FisSatiriKilidi kilit)
		{
			DbContext.Entry(kilit).State = EntityState.Added;
		}
	}
}
