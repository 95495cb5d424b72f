/*
 * Reads and stages changes to route-plan location rows through the EF Core context. The list query
 * is scoped through the parent plan's ERP database and company, lookup by id is not, and the write
 * methods only set entity state for a later save.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories;

public class RutPlaniLokasyonDb : Repository<RutPlaniLokasyon>
{
    public RutPlaniLokasyonDb(SELNOTIADbContext dbContext) : base(dbContext)
    { }

    public RutPlaniLokasyon? IdIleBul(int id)
    {
        return DbContext.RutPlaniLokasyon.FirstOrDefault(x => x.Id == id);
    }

    public List<RutPlaniLokasyon> RutPlaniIdIleBul(string erpVeritabani, short firmaNo, int rutPlaniId)
    {
        return DbContext.RutPlaniLokasyon
            .Include(x => x.Ulke)
            .Include(x => x.Il)
            .Include(x => x.Ilce)
            .Where(x => x.RutPlani.ERPVeritabani == erpVeritabani && x.RutPlani.FirmaNo == firmaNo)
            .Where(x => x.RutPlaniId == rutPlaniId)
            .OrderBy(x => x.SiraNo)
            .ToList();
    }

    public void Ekle(RutPlaniLokasyon entity)
    {
        DbContext.Entry(entity).State = EntityState.Added;
    }

    public void Guncelle(RutPlaniLokasyon entity)
    {
        DbContext.Entry(entity).State = EntityState.Modified;
    }

    public void Sil(RutPlaniLokasyon entity)
    {
        DbContext.Entry(entity).State = EntityState.Deleted;
    }
}
