/*
 * Repository for AmbarOnceligi rows on the shared SELNOTIA DbContext. Listele reads the rows for
 * one ERP database and firm. Ekle, Guncelle and Sil only set the entity's tracked state, so
 * nothing is written until SaveChanges runs on that context.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories;

public class AmbarOnceligiDb : Repository<AmbarOnceligi>
{
    public AmbarOnceligiDb(SELNOTIADbContext dbContext) : base(dbContext)
    {
    }

    public List<AmbarOnceligi> Listele(string erpVeritabani, short firmaNo)
    {
        // Rows with equal Oncelik are ordered by AmbarNo. An unknown database or firm gives an
        // empty list.
        return DbContext.AmbarOnceligi
            .Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo)
            .OrderBy(x => x.Oncelik)
            .ThenBy(x => x.AmbarNo)
            .ToList();
    }

    public void Ekle(AmbarOnceligi ambarOnceligi)
    {
        // Setting the state attaches an untracked entity; the insert happens on the next
        // SaveChanges.
        DbContext.Entry(ambarOnceligi).State = Microsoft.EntityFrameworkCore.EntityState.Added;
    }

    public void Guncelle(AmbarOnceligi ambarOnceligi)
    {
        DbContext.Entry(ambarOnceligi).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
    }

    public void Sil(AmbarOnceligi ambarOnceligi)
    {
        DbContext.Entry(ambarOnceligi).State = Microsoft.EntityFrameworkCore.EntityState.Deleted;
    }
}
