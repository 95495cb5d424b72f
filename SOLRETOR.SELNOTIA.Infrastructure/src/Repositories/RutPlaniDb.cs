/*
 * Reads and stages changes to route-plan rows through the EF Core context, scoping each read to
 * one ERP database name and company number. Bul lets a filter object narrow the scoped query,
 * IdIleBul loads one plan with its ordered locations, and the write methods only set tracking
 * state for a later save.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories;

public class RutPlaniDb : Repository<RutPlani>
{
    public RutPlaniDb(SELNOTIADbContext dbContext) : base(dbContext)
    { }

    public List<RutPlani> Bul(string erpVeritabani, short firmaNo, RutPlaniFiltre filtre)
    {
        var q = DbContext.RutPlani
            .Include(x => x.Ulke)
            .Include(x => x.Il)
            .Include(x => x.Ilce)
            .Include(x => x.Olusturan)
            .Include(x => x.Degistiren)
            .Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo);

        // Uygula gets the scoped query with its includes, so its conditions run in the same SQL;
        // ToList executes it.
        return filtre.Uygula(q).ToList();
    }

    public RutPlani? IdIleBul(string erpVeritabani, short firmaNo, int id)
    {
        return DbContext.RutPlani
            .Include(x => x.Ulke)
            .Include(x => x.Il)
            .Include(x => x.Ilce)
            .Include(x => x.Lokasyonlar.OrderBy(x => x.SiraNo)).ThenInclude(x => x.Ulke)
            .Include(x => x.Lokasyonlar.OrderBy(x => x.SiraNo)).ThenInclude(x => x.Il)
            .Include(x => x.Lokasyonlar.OrderBy(x => x.SiraNo)).ThenInclude(x => x.Ilce)
            .FirstOrDefault(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.Id == id);
    }

    public void Ekle(RutPlani entity)
    {
        DbContext.Entry(entity).State = EntityState.Added;
    }

    public void Guncelle(RutPlani entity)
    {
        // Modified attaches a detached entity and flags every property, so the whole row is
        // updated.
        DbContext.Entry(entity).State = EntityState.Modified;
    }

    public void Sil(RutPlani entity)
    {
        DbContext.Entry(entity).State = EntityState.Deleted;
    }
}
