/*
 * Adds, updates, deletes and fetches by id the fields of general number templates. The three
 * writes only set a tracking state, so the context must be saved before they reach the database.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
	public class GenelNumaraSablonAlaniDb : Repository<GenelNumaraSablonAlani>
	{
		public GenelNumaraSablonAlaniDb(SELNOTIADbContext dbContext) : base(dbContext)
		{
		}

		public void Ekle(GenelNumaraSablonAlani entity)
		{
			DbContext.Entry(entity).State = EntityState.Added;
		}

		public void Guncelle(GenelNumaraSablonAlani entity)
		{
			DbContext.Entry(entity).State = EntityState.Modified;
		}

		public void Sil(GenelNumaraSablonAlani entity)
		{
			DbContext.Entry(entity).State = EntityState.Deleted;
		}

		public GenelNumaraSablonAlani IdIleBul(int id)
		{
			// Returns null for an unknown id.
			return this.DbContext.GenelNumaraSablonAlani.FirstOrDefault(x => x.Id == id);
		}
	}
}
