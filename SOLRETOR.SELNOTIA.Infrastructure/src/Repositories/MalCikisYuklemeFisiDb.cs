/*
 * Reads MalCikisYuklemeFisi records with different amounts of related data, and marks their object
 * graphs on the shared SELNOTIADbContext for insert, update or delete. These methods only set
 * entry states and none calls SaveChanges, so the caller must persist the changes. Bul scopes the
 * query by ERP database, firm and period, and then applies a caller filter. IdIleBul loads the
 * full tree, and EkleGuncelleSil compares the incoming object against it. The three private
 * helpers share one rule: Id 0 means Added, any other Id means Modified, and a stored child whose
 * Id is missing from the incoming list is marked Deleted.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories;

public class MalCikisYuklemeFisiDb : Repository<MalCikisYuklemeFisi>
{
    public MalCikisYuklemeFisiDb(SELNOTIADbContext dbContext) : base(dbContext) { }

    /// <summary>
    /// The ERP, firm and period conditions are applied before the filter, so the filter can narrow
    /// this scope but never widen it. Uygula receives the IQueryable, so its conditions run in the
    /// database before ToList.
    /// </summary>
    public List<MalCikisYuklemeFisi> Bul(string erpVeritabani, short firmaNo, short donemNo, MalCikisYuklemeFisiFiltre filtre)
    {
        var q = DbContext.MalCikisYuklemeFisi.Where(x =>
            x.ERPVeritabani == erpVeritabani &&
            x.FirmaNo == firmaNo &&
            x.DonemNo == donemNo
        );
        return filtre.Uygula(q).ToList();
    }

    public MalCikisYuklemeFisi? IdIleBul(int id)
    {
        // Each chain restarts at Satirlar → MalCikisFisSatiri because one ThenInclude path reaches
        // only one branch. Together the chains load each serial lot's MalzemeIzlemeHareketi, Koli
        // and Palet, plus the Kontroller and the Fis with its Siparisler.
        var sonuc = DbContext.MalCikisYuklemeFisi
            .Include(x => x.Satirlar).ThenInclude(s => s.MalCikisFisSatiri)
            .ThenInclude(s => s.SeriLotlar).ThenInclude(s => s.MalzemeIzlemeHareketi)
            .Include(x => x.Satirlar).ThenInclude(s => s.MalCikisFisSatiri)
            .ThenInclude(s => s.SeriLotlar).ThenInclude(s => s.Koli)
            .Include(x => x.Satirlar).ThenInclude(s => s.MalCikisFisSatiri)
            .ThenInclude(s => s.SeriLotlar).ThenInclude(s => s.Palet)
            .Include(x => x.Satirlar).ThenInclude(s => s.MalCikisFisSatiri)
            .ThenInclude(s => s.Kontroller)
            .Include(x => x.Satirlar).ThenInclude(s => s.MalCikisFisSatiri)
            .ThenInclude(s => s.Fis).ThenInclude(s => s.Siparisler)
            .Include(x => x.Koliler)
            .Include(x => x.Paletler)
            .FirstOrDefault(x => x.Id == id);

        // Include does not order the collection, so the rows are sorted in memory. For example,
        // SiraNo values 3, 1, 2 become 1, 2, 3.
        if (sonuc is not null)
            sonuc.Satirlar = sonuc.Satirlar.OrderBy(x => x.SiraNo).ToList();

        return sonuc;
    }

    /// <summary>
    /// Returns the first slip that has any row pointing at a line of the given fis. Nothing is
    /// included, and the query has no ordering, so when several slips match, which one is returned
    /// is not fixed.
    /// </summary>
    public MalCikisYuklemeFisi? MalCikisFisiIdIleBul(int malCikisFisiId)
    {
        var sonuc = DbContext.MalCikisYuklemeFisi
            .FirstOrDefault(y => y.Satirlar.Any(ys => ys.MalCikisFisSatiri.FisId == malCikisFisiId));

        return sonuc;
    }

    /// <summary>
    /// Returns every slip that contains a row whose fis has the given SevkiyatPlaniFisiId. No
    /// related data is loaded.
    /// </summary>
    public List<MalCikisYuklemeFisi> SevkiyatPlaniFisiIdIleBul(int sevkiyatPlaniFisiId)
    {
        var sonuc = DbContext.MalCikisYuklemeFisi
            .Where(y => y.Satirlar.Any(ys => ys.MalCikisFisSatiri.Fis.SevkiyatPlaniFisiId == sevkiyatPlaniFisiId));

        return sonuc.ToList();
    }

    /// <summary>
    /// Loads only the rows and their MalCikisFisSatiri, not serial lots or controls.
    /// </summary>
    public MalCikisYuklemeFisi? FisNoIleBul(string fisNo)
    {
        var sonuc = DbContext.MalCikisYuklemeFisi
            .Include(x => x.Satirlar).ThenInclude(s => s.MalCikisFisSatiri)
            .Where(x => x.FisNo == fisNo)
            .FirstOrDefault();

        if (sonuc is not null)
            sonuc.Satirlar = sonuc.Satirlar.OrderBy(x => x.SiraNo).ToList();

        return sonuc;
    }

    public void Ekle(MalCikisYuklemeFisi fis)
    {
        DbContext.Entry(fis).State = Microsoft.EntityFrameworkCore.EntityState.Added;

        // Distinct collapses slip rows that point at the same MalCikisFisSatiri, so a single query
        // fetches all their stored lots at once.
        var malCikisFisSatiriIdler = fis.Satirlar.Select(x => x.MalCikisFisSatiriId).Distinct().ToList();

        var mevcutSeriLotlar = DbContext.MalCikisFisSatiriSeriLot
            .Where(x => malCikisFisSatiriIdler.Contains(x.MalCikisFisSatiriId))
            .ToList();

        foreach (var satir in fis.Satirlar)
        {
            DbContext.Entry(satir).State = Microsoft.EntityFrameworkCore.EntityState.Added;

            var mevcut = mevcutSeriLotlar.Where(x => x.MalCikisFisSatiriId == satir.MalCikisFisSatiriId).ToList();
            // The stored lots are compared with the incoming ones, so a stored lot missing from
            // satir.MalCikisFisSatiri.SeriLotlar is marked Deleted. Any incoming lot without a
            // MalzemeIzlemeHareketi throws.
            SeriLotlariGuncelle(mevcut, satir.MalCikisFisSatiri.SeriLotlar);

            foreach (var kontrol in satir.Kontroller)
            {
                DbContext.Entry(kontrol).State = Microsoft.EntityFrameworkCore.EntityState.Added;
            }
        }

        // Existing boxes and pallets are marked Modified after their navigation is pointed at the
        // slip being added, so the whole entity is written with that link.
        foreach (var koli in fis.Koliler)
        {
            koli.MalCikisYuklemeFisi = fis;
            DbContext.Entry(koli).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
        }

        foreach (var palet in fis.Paletler)
        {
            palet.MalCikisYuklemeFisi = fis;
            DbContext.Entry(palet).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
        }
    }

    /// <summary>
    /// Only the root entry is marked. Rows, lots and controls keep whatever state they already
    /// have.
    /// </summary>
    public void Guncelle(MalCikisYuklemeFisi fis)
    {
        DbContext.Entry(fis).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
    }

    public void Sil(MalCikisYuklemeFisi fis)
    {
        DbContext.Entry(fis).State = Microsoft.EntityFrameworkCore.EntityState.Deleted;
    }

    /// <summary>
    /// The stored tree must exist. It is loaded through IdIleBul first so that the deletions can be
    /// computed against it.
    /// </summary>
    public void EkleGuncelleSil(MalCikisYuklemeFisi fis, bool sadeceDegisenSatirlar)
    {
        var fisMevcut = IdIleBul(fis.Id);
        if (fisMevcut == null)
        {
            throw new InvalidOperationException($"Mal çıkış yükleme fişi bulunamadı. Id: {fis.Id}");
        }

        DbContext.Entry(fis).State = Microsoft.EntityFrameworkCore.EntityState.Modified;

        SatirlariGuncelle(fisMevcut.Satirlar, fis.Satirlar, sadeceDegisenSatirlar);

        foreach (var koli in fis.Koliler)
        {
            koli.MalCikisYuklemeFisi = fis;
            DbContext.Entry(koli).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
        }

        foreach (var palet in fis.Paletler)
        {
            palet.MalCikisYuklemeFisi = fis;
            DbContext.Entry(palet).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
        }
    }

    private void SatirlariGuncelle(List<MalCikisYuklemeFisSatiri> mevcut, List<MalCikisYuklemeFisSatiri> liste, bool sadeceDegisenSatirlar)
    {
        foreach (var satir in liste)
        {
            // When sadeceDegisenSatirlar is true, only new rows or rows flagged Degisti are
            // processed. For example, rows with Id 0, 5 (Degisti false) and 7 (Degisti true)
            // become Added, skipped and Modified.
            if (!sadeceDegisenSatirlar || satir.Id == 0 || satir.Degisti)
            {
                DbContext.Entry(satir).State = satir.Id == 0 ? Microsoft.EntityFrameworkCore.EntityState.Added : Microsoft.EntityFrameworkCore.EntityState.Modified;

                // A new row has no stored match, so empty lists are used and nothing is deleted
                // beneath it.
                var mevcutSeriLotlar = mevcut.FirstOrDefault(x => x.Id == satir.Id)?.MalCikisFisSatiri.SeriLotlar ?? new List<MalCikisFisSatiriSeriLot>();
                var mevcutKontroller = mevcut.FirstOrDefault(x => x.Id == satir.Id)?.MalCikisFisSatiri.Kontroller ?? new List<MalCikisFisSatiriKontrol>();

                SeriLotlariGuncelle(mevcutSeriLotlar, satir.MalCikisFisSatiri.SeriLotlar);
                KontrolSatirlariniGuncelle(mevcutKontroller, satir.MalCikisFisSatiri.Kontroller);
            }
        }

        // Removal runs regardless of sadeceDegisenSatirlar, because matching is by Id against the
        // full incoming list. For example, stored 5, 7, 9 against incoming 5, 7 marks 9 Deleted.
        if (mevcut != null)
        {
            mevcut.Where(x => !liste.Any(y => y.Id == x.Id))
                .ToList()
                .ForEach(satir => DbContext.Entry(satir).State = Microsoft.EntityFrameworkCore.EntityState.Deleted);
        }
    }

    /// <summary>
    /// Each lot's state is set before its movement is checked. A lot without a
    /// MalzemeIzlemeHareketi throws, and the message names the SeriLotKodu.
    /// </summary>
    private void SeriLotlariGuncelle(List<MalCikisFisSatiriSeriLot> mevcut, List<MalCikisFisSatiriSeriLot> liste)
    {
        foreach (var seriLot in liste)
        {
            DbContext.Entry(seriLot).State = seriLot.Id == 0 ? Microsoft.EntityFrameworkCore.EntityState.Added : Microsoft.EntityFrameworkCore.EntityState.Modified;

            if (seriLot.MalzemeIzlemeHareketi == null)
            {
                throw new InvalidOperationException("Malzeme izleme bilgisi bulunamadı. Seri/Lot Kodu: " + seriLot.SeriLotKodu);
            }

            // The movement follows the same Id rule as the lot itself, so a new movement is
            // inserted together with its lot.
            if (seriLot.MalzemeIzlemeHareketi.Id == 0)
            {
                DbContext.Entry(seriLot.MalzemeIzlemeHareketi).State = Microsoft.EntityFrameworkCore.EntityState.Added;
            }
            else
            {
                DbContext.Entry(seriLot.MalzemeIzlemeHareketi).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
            }
        }

        // ToList takes a snapshot of the stored lots before their states are changed inside the
        // loop.
        foreach (var seriLot in mevcut.Where(x => !liste.Any(y => y.Id == x.Id)).ToList())
        {
            DbContext.Entry(seriLot).State = Microsoft.EntityFrameworkCore.EntityState.Deleted;
        }
    }

    /// <summary>
    /// Applies the same Id-based add, modify and delete rule to controls, which have no dependent
    /// entities to handle.
    /// </summary>
    private void KontrolSatirlariniGuncelle(List<MalCikisFisSatiriKontrol> mevcut, List<MalCikisFisSatiriKontrol> liste)
    {
        foreach (var kontrol in liste)
        {
            DbContext.Entry(kontrol).State = kontrol.Id == 0 ? Microsoft.EntityFrameworkCore.EntityState.Added : Microsoft.EntityFrameworkCore.EntityState.Modified;
        }

        if (mevcut != null)
        {
            mevcut.Where(x => !liste.Any(y => y.Id == x.Id))
                .ToList()
                .ForEach(kontrol => DbContext.Entry(kontrol).State = Microsoft.EntityFrameworkCore.EntityState.Deleted);
        }
    }
}
