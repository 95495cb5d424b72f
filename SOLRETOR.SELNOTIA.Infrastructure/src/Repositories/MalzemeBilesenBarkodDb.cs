/*
 * Stores and looks up component barcodes for one ERP database and firm number. The queries narrow
 * rows by those two keys, then by id, barcode or component. The write methods only set the entity
 * state on the shared DbContext, so nothing reaches the database until that context saves its
 * changes.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories;

public class MalzemeBilesenBarkodDb : Repository<MalzemeBilesenBarkod>
{
    public MalzemeBilesenBarkodDb(SELNOTIADbContext dbContext) : base(dbContext)
    {
    }

    /// <summary>
    /// Rows are sorted default-first, because descending order on a bool puts true before false,
    /// and then by barcode text. The filter is applied to that ordered query before it runs.
    /// </summary>
    public List<MalzemeBilesenBarkod> Bul(string erpVeritabani, short firmaNo, MalzemeBilesenBarkodFiltre filtre)
        => filtre.Uygula(DbContext.MalzemeBilesenBarkod
                .Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo)
                .OrderByDescending(x => x.Varsayilan)
                .ThenBy(x => x.Barkod))
            .ToList();

    public MalzemeBilesenBarkod? IdIleBul(string erpVeritabani, short firmaNo, int id)
        => DbContext.MalzemeBilesenBarkod
            .FirstOrDefault(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.Id == id);

    /// <summary>
    /// The owning component is loaded with the match, so callers can reach it without a second
    /// query.
    /// </summary>
    public MalzemeBilesenBarkod? BarkodIleBul(string erpVeritabani, short firmaNo, string barkod)
        => DbContext.MalzemeBilesenBarkod.Include(x => x.MalzemeBilesen)
            .FirstOrDefault(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.Barkod == barkod);

    /// <summary>
    /// Pass the record's own id as haricId when it is being updated, so it is not reported as
    /// clashing with itself. The default of 0 excludes nothing.
    /// </summary>
    public bool Kullanimda(string erpVeritabani, short firmaNo, string barkod, int haricId = 0)
        => DbContext.MalzemeBilesenBarkod.Any(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.Barkod == barkod && x.Id != haricId);

    /// <summary>
    /// This lookup is keyed only by component id, not by ERP database or firm. It returns that
    /// component's other default barcodes, leaving out haricId.
    /// </summary>
    public List<MalzemeBilesenBarkod> VarsayilanlariBul(int malzemeBilesenId, int haricId = 0)
        => DbContext.MalzemeBilesenBarkod.Where(x => x.MalzemeBilesenId == malzemeBilesenId && x.Varsayilan && x.Id != haricId).ToList();

    public void Ekle(MalzemeBilesenBarkod barkod)
        => DbContext.Entry(barkod).State = EntityState.Added;

    public void Guncelle(MalzemeBilesenBarkod barkod)
        => DbContext.Entry(barkod).State = EntityState.Modified;

    public void Sil(MalzemeBilesenBarkod barkod)
        => DbContext.Entry(barkod).State = EntityState.Deleted;

    /// <summary>
    /// Each item is only marked Deleted, through the single-entity overload.
    /// </summary>
    public void Sil(List<MalzemeBilesenBarkod> barkodlar)
        => barkodlar.ForEach(Sil);
}
