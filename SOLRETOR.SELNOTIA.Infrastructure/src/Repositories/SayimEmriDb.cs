/*
 * Repository for SayimEmri records over SELNOTIADbContext. The read methods scope by
 * ERPVeritabani, FirmaNo and DonemNo or look up by Id, optionally loading the child graph. The
 * write methods only set change-tracker states and none of them calls SaveChanges.
 * SatirlarlaGuncelle and Sil load the stored graph with SatirlarlaBul and compare it with the
 * incoming one, level by level (Satirlar, then Izlemeler, then Kaynaklar, then
 * MalzemeIzlemeHareketi). Incoming items with Id 0 become Added and the others Modified. Stored
 * items that are missing from the incoming graph are Deleted after their children.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories;

public class SayimEmriDb : Repository<SayimEmri>
{
    public SayimEmriDb(SELNOTIADbContext dbContext) : base(dbContext)
    {
    }

    /// <summary>
    /// Narrows to the given database, firm and period before the filter runs, so the filter cannot
    /// widen that scope; the newest Id comes first.
    /// </summary>
    public List<SayimEmri> Bul(string erpVeritabani, short firmaNo, short donemNo, SayimEmriFiltre filtre)
    {
        var sorgu = DbContext.SayimEmri
            .Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.DonemNo == donemNo);

        return filtre.Uygula(sorgu)
            .OrderByDescending(x => x.Id)
            .ToList();
    }

    public SayimEmri? IdIleBul(int id)
    {
        return DbContext.SayimEmri
            .Include(x => x.StokYerleri)
            .FirstOrDefault(x => x.Id == id);
    }

    public SayimEmri? SatirlarlaBul(int id)
    {
        // Satirlar is included three times to reach the three branches under Izlemeler;
        // AsSplitQuery runs one SQL query per include instead of a single join that would multiply
        // rows.
        var emir = DbContext.SayimEmri
            .Include(x => x.StokYerleri).ThenInclude(x => x.SELNOTIAStokYeri)
            .Include(x => x.Satirlar)
            .ThenInclude(x => x.Izlemeler).ThenInclude(x => x.MalzemeIzlemeHareketi)
            .Include(x => x.Satirlar)
            .ThenInclude(x => x.Izlemeler)
            .ThenInclude(x => x.Kaynaklar).ThenInclude(x => x.MalzemeIzlemeHareketi)
            .Include(x => x.Satirlar)
            .ThenInclude(x => x.Izlemeler).ThenInclude(x => x.SELNOTIAStokYeri)
            .AsSplitQuery()
            .FirstOrDefault(x => x.Id == id);

        if (emir != null)
        {
            // Include does not order collections, so rows are sorted in memory by SiraNo and each
            // row's Izlemeler by Id.
            emir.Satirlar = emir.Satirlar.OrderBy(x => x.SiraNo).ToList();
            emir.Satirlar.ForEach(satir => satir.Izlemeler = satir.Izlemeler.OrderBy(x => x.Id).ToList());
        }

        return emir;
    }

    public SayimEmri? EmirNoIleBul(string erpVeritabani, short firmaNo, short donemNo, string emirNo)
    {
        return DbContext.SayimEmri
            .FirstOrDefault(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.DonemNo == donemNo && x.EmirNo == emirNo);
    }

    public bool StokYeriBazindaMi(int sayimEmriId)
    {
        // Returns false both when the id does not exist and when the flag is off.
        return DbContext.SayimEmri.Any(x => x.Id == sayimEmriId && x.StokYeriBazinda);
    }

    public bool SatirVarMi(int sayimEmriId)
    {
        return DbContext.SayimEmriSatiri.Any(x => x.SayimEmriId == sayimEmriId);
    }

    public List<SayimFisi> SayimFisleriniBul(int sayimEmriId)
    {
        var fisler = DbContext.SayimFisi
            .Include(x => x.Satirlar)
            .ThenInclude(x => x.Izlemeler)
            .Where(x => x.SayimEmriId == sayimEmriId)
            .OrderBy(x => x.Id)
            .ToList();

        // The included Satirlar come back unordered, so each slip's rows are sorted by SiraNo
        // here.
        fisler.ForEach(fis => fis.Satirlar = fis.Satirlar.OrderBy(x => x.SiraNo).ToList());

        return fisler;
    }

    public List<SayimFisi> SayimFisiBasliklariniBul(int sayimEmriId)
    {
        // Loads headers only; Satirlar is left unloaded.
        return DbContext.SayimFisi
            .Where(x => x.SayimEmriId == sayimEmriId)
            .OrderBy(x => x.Id)
            .ToList();
    }

    public void Ekle(SayimEmri emir)
    {
        // Setting Entry().State affects only that entity, so the child StokYerleri get their own
        // states in StokYerleriniGuncelle first.
        StokYerleriniGuncelle(emir);
        DbContext.Entry(emir).State = EntityState.Added;
    }

    public void Guncelle(SayimEmri emir)
    {
        StokYerleriniGuncelle(emir);
        DbContext.Entry(emir).State = EntityState.Modified;
    }

    /// <summary>
    /// Rebuilds StokYerleri as one record per distinct SELNOTIAStokYeriId. Rows already stored for this
    /// order are kept, missing ones are marked Deleted, and new ids become Added. A new order (Id
    /// 0) has no stored rows, so every selection is added.
    /// </summary>
    private void StokYerleriniGuncelle(SayimEmri emir)
    {
        var mevcut = emir.Id > 0
            ? DbContext.SayimEmriStokYeri.Where(x => x.SayimEmriId == emir.Id).ToList()
            : new List<SayimEmriStokYeri>();
        // Example: stored {A,B} and selected {B,C,C} give secilenler {B,C}; A is deleted, B's
        // stored row is reused and C becomes a new Added row.
        var secilenler = emir.StokYerleri.Select(x => x.SELNOTIAStokYeriId).Distinct().ToList();

        foreach (var kayit in mevcut.Where(x => !secilenler.Contains(x.SELNOTIAStokYeriId)))
            DbContext.Entry(kayit).State = EntityState.Deleted;

        emir.StokYerleri = secilenler.Select(id =>
        {
            var kayit = mevcut.FirstOrDefault(x => x.SELNOTIAStokYeriId == id);

            if (kayit == null)
            {
                kayit = new SayimEmriStokYeri();
                kayit.SayimEmriId = emir.Id;
                kayit.SELNOTIAStokYeriId = id;
            }

            return kayit;
        }).ToList();

        foreach (var kayit in emir.StokYerleri)
        {
            // Clearing the navigation keeps EF from tracking the referenced warehouse and trying
            // to insert or update it. Only the SELNOTIAStokYeriId key is saved.
            kayit.SELNOTIAStokYeri = null!;
            // Reused stored rows are marked Unchanged because only their key matters.
            DbContext.Entry(kayit).State = kayit.Id == 0 ? EntityState.Added : EntityState.Unchanged;
        }
    }

    public void Sil(SayimEmri emir)
    {
        // Loads the stored rows so they can be deleted, since the passed emir may not carry them.
        var detayliEmir = SatirlarlaBul(emir.Id);

        if (detayliEmir != null)
            SatirlariGuncelle(detayliEmir.Satirlar, new List<SayimEmriSatiri>());

        // An empty selection makes StokYerleriniGuncelle mark every stored stok-yeri row Deleted.
        emir.StokYerleri = new List<SayimEmriStokYeri>();
        StokYerleriniGuncelle(emir);
        DbContext.Entry(emir).State = EntityState.Deleted;
    }

    public void SatirlarlaGuncelle(SayimEmri emir)
    {
        // Throws if the order no longer exists, because deletions are computed against the stored
        // graph.
        var mevcutEmir = SatirlarlaBul(emir.Id)
            ?? throw new InvalidOperationException($"Sayım emri bulunamadı. Id: {emir.Id}");

        StokYerleriniGuncelle(emir);
        DbContext.Entry(emir).State = EntityState.Modified;
        SatirlariGuncelle(mevcutEmir.Satirlar, emir.Satirlar);
    }

    private void SatirlariGuncelle(List<SayimEmriSatiri> mevcut, List<SayimEmriSatiri> liste)
    {
        foreach (var satir in liste)
        {
            DbContext.Entry(satir).State = satir.Id == 0 ? EntityState.Added : EntityState.Modified;
            // The Id > 0 check keeps a new row (Id 0) from matching anything, so its children get
            // a null stored list and are only added.
            var mevcutSatir = mevcut.FirstOrDefault(x => x.Id == satir.Id && satir.Id > 0);
            IzlemeleriGuncelle(mevcutSatir?.Izlemeler, satir.Izlemeler);
        }

        // Stored rows absent from the incoming list lose their Izlemeler first, then are deleted
        // themselves.
        foreach (var satir in mevcut.Where(x => !liste.Any(y => y.Id == x.Id)))
        {
            IzlemeleriGuncelle(satir.Izlemeler, new List<SayimEmriSatiriIzleme>());
            DbContext.Entry(satir).State = EntityState.Deleted;
        }
    }

    private void IzlemeleriGuncelle(List<SayimEmriSatiriIzleme>? mevcut, List<SayimEmriSatiriIzleme> liste)
    {
        foreach (var izleme in liste)
        {
            DbContext.Entry(izleme).State = izleme.Id == 0 ? EntityState.Added : EntityState.Modified;
            // As with StokYerleri, clearing the navigation keeps the referenced record out of the
            // save.
            izleme.SELNOTIAStokYeri = null!;
            var mevcutIzleme = mevcut?.FirstOrDefault(x => x.Id == izleme.Id && izleme.Id > 0);
            HareketiGuncelle(mevcutIzleme?.MalzemeIzlemeHareketi, izleme.MalzemeIzlemeHareketi);
            KaynaklariGuncelle(mevcutIzleme?.Kaynaklar, izleme.Kaynaklar);
        }

        // With a null stored list, nothing is deleted at this level.
        foreach (var izleme in mevcut?.Where(x => !liste.Any(y => y.Id == x.Id)) ?? Enumerable.Empty<SayimEmriSatiriIzleme>())
        {
            KaynaklariGuncelle(izleme.Kaynaklar, new List<SayimEmriSatiriIzlemeKaynak>());
            HareketiGuncelle(izleme.MalzemeIzlemeHareketi, null);
            DbContext.Entry(izleme).State = EntityState.Deleted;
        }
    }

    private void KaynaklariGuncelle(List<SayimEmriSatiriIzlemeKaynak>? mevcut, List<SayimEmriSatiriIzlemeKaynak> liste)
    {
        foreach (var kaynak in liste)
        {
            DbContext.Entry(kaynak).State = kaynak.Id == 0 ? EntityState.Added : EntityState.Modified;
            var mevcutKaynak = mevcut?.FirstOrDefault(x => x.Id == kaynak.Id && kaynak.Id > 0);
            HareketiGuncelle(mevcutKaynak?.MalzemeIzlemeHareketi, kaynak.MalzemeIzlemeHareketi);
        }

        // Each removed Kaynak has its movement deleted before the Kaynak itself.
        foreach (var kaynak in mevcut?.Where(x => !liste.Any(y => y.Id == x.Id)) ?? Enumerable.Empty<SayimEmriSatiriIzlemeKaynak>())
        {
            HareketiGuncelle(kaynak.MalzemeIzlemeHareketi, null);
            DbContext.Entry(kaynak).State = EntityState.Deleted;
        }
    }

    private void HareketiGuncelle(MalzemeIzlemeHareketi? mevcut, MalzemeIzlemeHareketi? yeni)
    {
        // Example: stored Id 5 with incoming Id 0 deletes 5 and adds the new one. Stored 5 with
        // incoming 5 only marks it Modified, and a null incoming value deletes 5.
        if (mevcut != null && (yeni == null || yeni.Id != mevcut.Id))
            DbContext.Entry(mevcut).State = EntityState.Deleted;

        if (yeni != null)
            DbContext.Entry(yeni).State = yeni.Id == 0 ? EntityState.Added : EntityState.Modified;
    }
}
