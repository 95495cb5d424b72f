/*
 * Stores slip drafts keyed by user, draft type and slip number within an ERP database, company and
 * period. The lookups return drafts tracked by the context, while the per-user list returns a
 * light projection. Add, update and delete only set tracking states.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
	public class FisTaslagiDb : Repository<FisTaslagi>
	{
		public FisTaslagiDb(SELNOTIADbContext dbContext) : base(dbContext)
		{
		}

		public FisTaslagi IdIleBul(int id)
		{
			return this.DbContext.FisTaslagi.FirstOrDefault(x => x.Id == id);
		}

		public FisTaslagi FisNoIleBul(int kullaniciId, FisTaslagiTuru tur, string fisNo)
		{
			// Returns null when the user has no such draft; with several matches, no ordering
			// fixes which one is returned.
			return this.DbContext.FisTaslagi.FirstOrDefault(x => x.KullaniciId == kullaniciId && x.Tur == tur && x.FisNo == fisNo);
		}

		public List<FisTaslagi> FisNoIleTumunuBul(FisTaslagiTuru tur, string fisNo)
		{
			// Unlike the lookup above, this matches the drafts of every user.
			return this.DbContext.FisTaslagi.Where(x => x.Tur == tur && x.FisNo == fisNo).ToList();
		}

		public List<FisTaslagi> KullaniciIdIleBul(string erpVeritabani, short firmaNo, short donemNo, int kullaniciId)
		{
			return this.DbContext.FisTaslagi
				.Where(x => x.KullaniciId == kullaniciId && x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.DonemNo == donemNo)
				.OrderByDescending(x => x.GuncellemeTarihi)
				.Select(x => new FisTaslagi()
				{
					Id = x.Id,
					KullaniciId = x.KullaniciId,
					ERPVeritabani = x.ERPVeritabani,
					FirmaNo = x.FirmaNo,
					DonemNo = x.DonemNo,
					Tur = x.Tur,
					FisNo = x.FisNo,
					FisId = x.FisId,
					UygulamaVersiyonu = x.UygulamaVersiyonu,
					GuncellemeTarihi = x.GuncellemeTarihi
				})
				.ToList();
		}

		public void Ekle(FisTaslagi taslak)
		{
			DbContext.Entry(taslak).State = EntityState.Added;
		}

		public void Guncelle(FisTaslagi taslak)
		{
			DbContext.Entry(taslak).State = EntityState.Modified;
		}

		public void Sil(FisTaslagi taslak)
		{
			DbContext.Entry(taslak).State = EntityState.Deleted;
		}
	}
}
