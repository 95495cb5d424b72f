/*
 * Reads, adds, updates and deletes Excel transfer settings together with their field rows
 * (Alanlar). The writing methods only set tracking states, and the caller's save writes them.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
	public class ExcelAktarimAyariDb : Repository<ExcelAktarimAyari>
	{
		public ExcelAktarimAyariDb(SELNOTIADbContext dbContext) : base(dbContext)
		{
		}

		public List<ExcelAktarimAyari> Bul(ExcelAktarimAyariFiltre filtre)
		{
			var sorgu = this.DbContext.ExcelAktarimAyari.Include(x => x.Alanlar);
			return filtre.Uygula(sorgu).OrderBy(x => x.Aciklama).ToList();
		}

		public ExcelAktarimAyari IdIleBul(int id)
		{
			return this.DbContext.ExcelAktarimAyari.Include(x => x.Alanlar).FirstOrDefault(x => x.Id == id);
		}

		public void Ekle(ExcelAktarimAyari ayar)
		{
			DbContext.Entry(ayar).State = EntityState.Added;
			// Setting an entry's state affects only that entity, so each field row is marked as
			// added one by one.
			ayar.Alanlar.ForEach(x => DbContext.Entry(x).State = EntityState.Added);
		}

		public void Guncelle(ExcelAktarimAyari ayar, ExcelAktarimAyari mevcutAyar)
		{
			DbContext.Entry(ayar).State = EntityState.Modified;
			// Id 0 marks a field that was added, while stored fields keep their key.
			var eklenenAlanlar = ayar.Alanlar.Where(x => x.Id == 0).ToList();
			var guncellenenAlanlar = ayar.Alanlar.Where(x => x.Id != 0).ToList();
			// A stored field missing from the incoming list was removed: stored 1, 2, 3 and
			// incoming 0, 2, 3 give add 0, update 2 and 3, delete 1.
			var silinenAlanlar = mevcutAyar.Alanlar.Where(x => !ayar.Alanlar.Any(y => y.Id == x.Id)).ToList();
			eklenenAlanlar.ForEach(x => DbContext.Entry(x).State = EntityState.Added);
			guncellenenAlanlar.ForEach(x => DbContext.Entry(x).State = EntityState.Modified);
			silinenAlanlar.ForEach(x => DbContext.Entry(x).State = EntityState.Deleted);
		}

		public void Sil(ExcelAktarimAyari ayar)
		{
			// Only the setting row is marked here; its field rows are not.
			DbContext.Entry(ayar).State = EntityState.Deleted;
		}
	}
}
