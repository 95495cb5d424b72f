/*
 * Loads SeriLotSablonu records with their Alanlar children and stages adds, updates and removals
 * on the EF Core context by setting entity states. No write happens until the context is saved.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories;

public class SeriLotSablonuDb : Repository<SeriLotSablonu>
{
	public SeriLotSablonuDb(SELNOTIADbContext dbContext) : base(dbContext)
	{
	}

	public List<SeriLotSablonu> Listele()
	{
		return DbContext.SeriLotSablonu.Include(x => x.Alanlar).ToList();
	}

	public SeriLotSablonu? IdIleBul(int id)
	{
		return DbContext
			.SeriLotSablonu
			.Include(x => x.Alanlar)
			.FirstOrDefault(x => x.Id == id);
	}

	public void Ekle(SeriLotSablonu sablon)
	{
		DbContext.Entry(sablon).State = EntityState.Added;
		// Each child is marked on its own so that it is inserted along with the parent.
		sablon.Alanlar.ForEach(x => DbContext.Entry(x).State = EntityState.Added);
	}

	public void Guncelle(SeriLotSablonu sablon)
	{
		// The stored copy supplies the old child list for the diff below.
		SeriLotSablonu? eskiSablon = IdIleBul(sablon.Id);
		if (eskiSablon is null) {
			throw new InvalidOperationException($"Seri/Lot şablonu bulunamadı. Id: {sablon.Id}");
		}

		DbContext.Entry(sablon).State = EntityState.Modified;

		List<SeriLotSablonAlani> eklenecekAlanlar =
			sablon.Alanlar.Where(x => x.Id == 0).ToList();
		List<SeriLotSablonAlani> duzenlenecekAlanlar =
			sablon.Alanlar.Where(x => x.Id != 0).ToList();
		// For example, stored children 1, 2 and 3 and incoming children 1, 3 and one with Id 0
		// give one insert, updates of 1 and 3, and the deletion of 2.
		List<SeriLotSablonAlani> silinecekAlanlar =
			eskiSablon.Alanlar.Where(x => sablon.Alanlar.Any(y => y.Id == x.Id) == false).ToList();

		eklenecekAlanlar.ForEach(x => DbContext.Entry(x).State = EntityState.Added);
		duzenlenecekAlanlar.ForEach(x => DbContext.Entry(x).State = EntityState.Modified);
		silinecekAlanlar.ForEach(x => DbContext.Entry(x).State = EntityState.Deleted);
	}

	public void Sil(SeriLotSablonu sablon)
	{
		DbContext.SeriLotSablonu.Remove(sablon);
	}
}
