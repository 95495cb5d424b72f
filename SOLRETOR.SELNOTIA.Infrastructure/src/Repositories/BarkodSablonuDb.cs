/*
 * Reads and changes BarkodSablonu records through the shared DbContext, always loading their
 * Alanlar children with them. The methods here only mark entities on the context and none of them
 * calls SaveChanges. Guncelle works out the child changes by comparing the incoming Alanlar with
 * those loaded from the store.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using System.Linq.Expressions;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories;

public class BarkodSablonuDb : Repository<BarkodSablonu>
{
    public BarkodSablonuDb(Data.SELNOTIADbContext dbContext) : base(dbContext)
    {
    }

    public List<BarkodSablonu> Listele()
    {
        return DbContext.BarkodSablonu
            .Include(x => x.Alanlar)
            .ToList();
    }

    public BarkodSablonu? IdIleBul(int id)
    {
        return DbContext.BarkodSablonu
            .Include(x => x.Alanlar)
            .FirstOrDefault(x => x.Id == id);
    }

    public void Ekle(BarkodSablonu sablon)
    {
        DbContext.BarkodSablonu.Add(sablon);
    }

    public void Guncelle(BarkodSablonu sablon)
    {
        // The stored template and its children are loaded first so the removed children can be
        // found. An unknown Id throws instead of doing nothing.
        var mevcut = IdIleBul(sablon.Id);
        if (mevcut == null)
            throw new InvalidOperationException($"Barkod şablonu bulunamadı. Id: {sablon.Id}");

        DbContext.Entry(sablon).State = EntityState.Modified;

        // Id 0 marks a child not yet stored. For example, stored children {1,2,3} and incoming {1,
        // new} give one Added child, child 1 Modified, and children 2 and 3 Deleted.
        var eklenenAlanlar = sablon.Alanlar.Where(x => x.Id == 0).ToList();
        var guncellenenAlanlar = sablon.Alanlar.Where(x => x.Id != 0).ToList();
        var silinenAlanlar = mevcut.Alanlar.Where(x => !sablon.Alanlar.Any(y => y.Id == x.Id)).ToList();

        eklenenAlanlar.ForEach(x => DbContext.Entry(x).State = EntityState.Added);
        guncellenenAlanlar.ForEach(x => DbContext.Entry(x).State = EntityState.Modified);
        silinenAlanlar.ForEach(x => DbContext.Entry(x).State = EntityState.Deleted);
    }

    public void Sil(BarkodSablonu sablon)
    {
        DbContext.BarkodSablonu.Remove(sablon);
    }
}
