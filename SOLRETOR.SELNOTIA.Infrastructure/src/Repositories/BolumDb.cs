/*
 * Reads and marks changes for Bolum records through the DbContext, loading the UstBolum parent
 * with each read. None of the methods here saves. Two checks report whether a Bolum is still used
 * as another Bolum's parent or by StokYeri rows.
 */
using Microsoft.EntityFrameworkCore;
using System.Linq.Expressions;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories;

public class BolumDb : Repository<Bolum>
{
    public BolumDb(Data.SELNOTIADbContext dbContext) : base(dbContext)
    {
    }

    /// <summary>
    /// Only rows matching both the ERP database and the company number are returned, sorted by
    /// AmbarNo.
    /// </summary>
    public List<Bolum> Listele(string erpVeritabani, short firmaNo)
    {
        return DbContext.Bolum
            .Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo)
            .Include(x => x.UstBolum)
            .OrderBy(x => x.AmbarNo)
            .ToList();
    }

    public Bolum? IdIleBul(int id)
    {
        return DbContext.Bolum
            .Include(x => x.UstBolum)
            .FirstOrDefault(x => x.Id == id);
    }

    public void Ekle(Bolum bolum)
    {
        // Setting the entry state attaches an untracked entity and marks it for the next save.
        DbContext.Entry(bolum).State = EntityState.Added;
    }

    public void Guncelle(Bolum bolum)
    {
        DbContext.Entry(bolum).State = EntityState.Modified;
    }

    public void Sil(Bolum bolum)
    {
        DbContext.Entry(bolum).State = EntityState.Deleted;
    }

    public bool AltBolumVarMi(int bolumId)
    {
        // Both checks run as EXISTS queries in the database, without loading any rows.
        return DbContext.Bolum.Any(b => b.UstBolumId == bolumId);
    }

    public bool StokYerindeBulunuyorMu(int bolumId)
    {
        return DbContext.StokYeri.Any(sy => sy.BolumId == bolumId);
    }
}
