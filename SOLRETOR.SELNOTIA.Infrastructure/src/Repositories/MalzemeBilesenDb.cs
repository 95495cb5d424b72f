/*
 * Stores and looks up the components of a main material for one ERP database and firm number.
 * Reads load each component's barcode collection with it. Add, update and delete only set the
 * entity state on the shared DbContext, so changes persist only when that context saves them.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories;

public class MalzemeBilesenDb : Repository<MalzemeBilesen>
{
    public MalzemeBilesenDb(SELNOTIADbContext dbContext) : base(dbContext)
    {
    }

    public List<MalzemeBilesen> Bul(string erpVeritabani, short firmaNo, MalzemeBilesenFiltre filtre)
        => filtre.Uygula(DbContext.MalzemeBilesen.Include(x => x.Barkodlar)
                .Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo)
                .OrderBy(x => x.BilesenMalzemeKodu))
            .ToList();

    /// <summary>
    /// idler.Contains becomes an IN list in the query. Ids that do not belong to anaMalzemeId are
    /// dropped from the result. An empty list returns no rows. ERP database and firm are not
    /// checked here.
    /// </summary>
    public List<MalzemeBilesen> AnaMalzemeIdVeIdlerIleBul(int anaMalzemeId, List<int> idler)
        => DbContext.MalzemeBilesen.Include(x => x.Barkodlar)
            .Where(x => x.AnaMalzemeId == anaMalzemeId && idler.Contains(x.Id))
            .OrderBy(x => x.BilesenMalzemeKodu)
            .ToList();

    public MalzemeBilesen? IdIleBul(string erpVeritabani, short firmaNo, int id)
        => DbContext.MalzemeBilesen.Include(x => x.Barkodlar)
            .FirstOrDefault(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.Id == id);

    /// <summary>
    /// Returns true if either of the two document-line tables still references the component.
    /// </summary>
    public bool FislerdeKullaniliyorMu(int id)
        => DbContext.MalCikisFisSatiriBilesen.Any(x => x.MalzemeBilesenId == id) ||
            DbContext.Set<SevkiyatPlaniFisSatiriBilesen>().Any(x => x.MalzemeBilesenId == id);

    /// <summary>
    /// Component codes are checked within one main material, ERP database and firm. Pass the
    /// component's own id as haricId when updating, so the record does not match itself.
    /// </summary>
    public bool BilesenMalzemeKoduVarMi(string erpVeritabani, short firmaNo, int anaMalzemeId, string bilesenMalzemeKodu, int haricId = 0)
        => DbContext.MalzemeBilesen.Any(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.AnaMalzemeId == anaMalzemeId && x.BilesenMalzemeKodu == bilesenMalzemeKodu && x.Id != haricId);

    public void Ekle(MalzemeBilesen bilesen)
        => DbContext.Entry(bilesen).State = EntityState.Added;

    public void Guncelle(MalzemeBilesen bilesen)
        => DbContext.Entry(bilesen).State = EntityState.Modified;

    public void Sil(MalzemeBilesen bilesen)
        => DbContext.Entry(bilesen).State = EntityState.Deleted;
}
