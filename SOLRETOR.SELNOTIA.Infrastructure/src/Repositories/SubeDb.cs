/*
 * Repository for branch records, each tied to an ERP database, a firm, a customer id and a
 * warehouse number. Lookups run straight against the context's Sube set, while Ekle, Guncelle and
 * Sil only set the entity's tracked state, so nothing reaches the database until the context saves
 * its changes. CariEklendiMi lets callers reject a second branch for the same customer before
 * saving.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories;

public class SubeDb : Repository<Sube>
{
    public SubeDb(SELNOTIADbContext dbContext) : base(dbContext)
    {
    }

    /// <summary>
    /// Lists a firm's branches ordered by warehouse number.
    /// </summary>
    public List<Sube> Listele(string erpVeritabani, short firmaNo)
    {
        return DbContext.Sube
            .Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo)
            .OrderBy(x => x.AmbarNo)
            .ToList();
    }

    public Sube? IdIleBul(int id)
    {
        return DbContext.Sube
            .FirstOrDefault(x => x.Id == id);
    }

    /// <summary>
    /// Matches on customer only; if several rows share the customer, which one is returned is not
    /// fixed because the query has no ordering.
    /// </summary>
    public Sube? CariIdIleBul(string erpVeritabani, short firmaNo, int cariId)
    {
        return DbContext.Sube
            .FirstOrDefault(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.CariId == cariId);
    }

    /// <summary>
    /// Adds the warehouse number to the match, narrowing the lookup to one customer-warehouse pair.
    /// </summary>
    public Sube? CariIdVeAmbarIleBul(string erpVeritabani, short firmaNo, int cariId, short ambarNo)
    {
        return DbContext.Sube
            .FirstOrDefault(x =>
                x.ERPVeritabani == erpVeritabani &&
                x.FirmaNo == firmaNo &&
                x.CariId == cariId &&
                x.AmbarNo == ambarNo);
    }

    /// <summary>
    /// Marks the entity as added, attaching it if untracked, so the insert happens on the next
    /// save.
    /// </summary>
    public void Ekle(Sube sube)
    {
        DbContext.Entry(sube).State = EntityState.Added;
    }

    public void Guncelle(Sube sube)
    {
        DbContext.Entry(sube).State = EntityState.Modified;
    }

    public void Sil(Sube sube)
    {
        DbContext.Entry(sube).State = EntityState.Deleted;
    }

    /// <summary>
    /// Excludes the branch's own id so an update does not clash with itself; pass 0 when adding a
    /// new branch. A customer id counts only within its own ERP database and firm.
    /// </summary>
    public bool CariEklendiMi(int id, string erpVeritabani, short firmaNo, int cariId)
    {
        return DbContext.Sube.Any(x => x.Id != id && x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.CariId == cariId);
    }
}
