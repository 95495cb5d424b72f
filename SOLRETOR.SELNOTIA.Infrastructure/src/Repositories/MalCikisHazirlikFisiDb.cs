/*
 * Loads and saves goods-issue preparation slips with EF Core. Searches are scoped by ERP database,
 * firm and period. IdIleBul loads the deepest graph and sorts lines by SiraNo, and EkleGuncelleSil
 * uses that graph as the stored state to compare against. The write methods only set entity states
 * on the context, and nothing in this class calls SaveChanges. Ekle and EkleGuncelleSil pass
 * lines, serial/lot entries and checks through the private helpers, which mark items with Id 0 as
 * Added, other items as Modified, and stored items missing from the incoming list as Deleted.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories;

public class MalCikisHazirlikFisiDb(SELNOTIADbContext dbContext) : Repository<MalCikisHazirlikFisi>(dbContext)
{
    /// <summary>
    /// The scope filter is applied first, and filtre.Uygula can only narrow it further. The result
    /// is returned as a materialized list.
    /// </summary>
    public List<MalCikisHazirlikFisi> Bul(string erpVeritabani, short firmaNo, short donemNo,
        MalCikisHazirlikFisiFiltre filtre)
    {
        var q = DbContext.MalCikisHazirlikFisi.Where(x =>
            x.ERPVeritabani == erpVeritabani &&
            x.FirmaNo == firmaNo &&
            x.DonemNo == donemNo);

        q = filtre.Uygula(q);

        return q.EkAlanlarlaListele();
    }

    public MalCikisHazirlikFisi? IdIleBul(int id)
    {
        // The Satirlar include is repeated because each chain adds one path under it: serial/lot
        // tracking movements, boxes and pallets, line checks, and the parent goods-issue slip with
        // its orders. The slip's own boxes and pallets are loaded as well.
        var fis = DbContext.MalCikisHazirlikFisi
            .Include(x => x.Satirlar)
            .ThenInclude(s => s.MalCikisFisSatiri)
            .ThenInclude(s => s.SeriLotlar)
            .ThenInclude(s => s.MalzemeIzlemeHareketi)
            .Include(x => x.Satirlar)
            .ThenInclude(s => s.MalCikisFisSatiri)
            .ThenInclude(s => s.SeriLotlar)
            .ThenInclude(s => s.Koli)
            .Include(x => x.Satirlar)
            .ThenInclude(s => s.MalCikisFisSatiri)
            .ThenInclude(s => s.SeriLotlar)
            .ThenInclude(s => s.Palet)
            .Include(x => x.Satirlar)
            .ThenInclude(s => s.MalCikisFisSatiri)
            .ThenInclude(s => s.Kontroller)
            .Include(x => x.Satirlar)
            .ThenInclude(s => s.MalCikisFisSatiri)
            .ThenInclude(s => s.Fis)
            .ThenInclude(s => s.Siparisler)
            .Include(x => x.Koliler)
            .Include(x => x.Paletler)
            .EkAlanlarlaListele()
            .FirstOrDefault(x => x.Id == id);

        // Sorting by SiraNo replaces the loaded collection, so callers always see lines in
        // sequence. A null return means no slip has that Id.
        if (fis != null)
            fis.Satirlar = fis.Satirlar.OrderBy(x => x.SiraNo).ToList();

        return fis;
    }

    public MalCikisHazirlikFisi? FisNoIleBul(string fisNo)
    {
        var fis = DbContext.MalCikisHazirlikFisi
            .Include(x => x.Satirlar)
            .ThenInclude(s => s.MalCikisFisSatiri)
            .Where(x => x.FisNo == fisNo)
            .EkAlanlarlaListele()
            .FirstOrDefault();

        if (fis != null)
            fis.Satirlar = fis.Satirlar.OrderBy(x => x.SiraNo).ToList();

        return fis;
    }

    /// <summary>
    /// Returns every slip with at least one line whose goods-issue slip belongs to the given
    /// shipment plan. There are no includes, so navigation collections are not loaded by this
    /// query.
    /// </summary>
    public List<MalCikisHazirlikFisi> SevkiyatPlaniFisiIdIleBul(int sevkiyatPlaniFisiId)
    {
        return DbContext.MalCikisHazirlikFisi
            .Where(x => x.Satirlar.Any(s => s.MalCikisFisSatiri.Fis.SevkiyatPlaniFisiId == sevkiyatPlaniFisiId))
            .ToList();
    }

    public List<MalCikisHazirlikFisi> MalCikisFisiIdIleBul(int malCikisFisId)
    {
        return DbContext.MalCikisHazirlikFisi
            .Where(x => x.Satirlar.Any(q => q.MalCikisFisSatiri.FisId == malCikisFisId))
            .ToList();
    }

    /// <summary>
    /// Each line must have a non-null MalCikisFisSatiri with a SeriLotlar list. Stored serial/lot
    /// rows for all referenced goods-issue lines are fetched in one query, and Distinct keeps each
    /// line Id only once.
    /// </summary>
    public void Ekle(MalCikisHazirlikFisi fis)
    {
        DbContext.Entry(fis).State = EntityState.Added;

        var malCikisFisSatiriIdler = fis.Satirlar.Select(x => x.MalCikisFisSatiriId).Distinct().ToList();

        var db = DbContext.MalCikisFisSatiriSeriLot
            .Where(x => malCikisFisSatiriIdler.Contains(x.MalCikisFisSatiriId)).ToList();

        foreach (var satir in fis.Satirlar)
        {
            DbContext.Entry(satir).State = EntityState.Added;

            // For example, if stored lots for a line have Ids 3 and 4 and the incoming list holds
            // 4 and a new lot with Id 0, then 3 is Deleted, 4 is Modified and the new lot is
            // Added.
            var liste = db.Where(x => x.MalCikisFisSatiriId == satir.MalCikisFisSatiriId).ToList();
            SeriLotlariGuncelle(liste, satir.MalCikisFisSatiri.SeriLotlar);

            foreach (var kontrol in satir.Kontroller)
                DbContext.Entry(kontrol).State = EntityState.Added;
        }

        // Boxes and pallets are treated as existing rows. They are marked Modified and attached to
        // this slip through the navigation, so the link is written when the context is saved.
        foreach (var koli in fis.Koliler)
        {
            koli.MalCikisHazirlikFisi = fis;
            DbContext.Entry(koli).State = EntityState.Modified;
        }

        foreach (var palet in fis.Paletler)
        {
            palet.MalCikisHazirlikFisi = fis;
            DbContext.Entry(palet).State = EntityState.Modified;
        }
    }

    public void Guncelle(MalCikisHazirlikFisi fis)
    {
        DbContext.Entry(fis).State = EntityState.Modified;
    }

    public void Sil(MalCikisHazirlikFisi fis)
    {
        DbContext.Entry(fis).State = EntityState.Deleted;
    }

    /// <summary>
    /// Throws InvalidOperationException when no stored slip has fis.Id. Stored lines missing from
    /// fis.Satirlar are deleted whatever sadeceDegisenSatirlar is set to.
    /// </summary>
    public void EkleGuncelleSil(MalCikisHazirlikFisi fis, bool sadeceDegisenSatirlar)
    {
        var mevcut = IdIleBul(fis.Id);

        if (mevcut == null)
            throw new InvalidOperationException($"Mal çıkış hazırlık fişi bulunamadı. Id: {fis.Id}");

        DbContext.Entry(fis).State = EntityState.Modified;

        SatirlariGuncelle(mevcut.Satirlar, fis.Satirlar, sadeceDegisenSatirlar);

        foreach (var koli in fis.Koliler)
        {
            koli.MalCikisHazirlikFisi = fis;
            DbContext.Entry(koli).State = EntityState.Modified;
        }

        foreach (var palet in fis.Paletler)
        {
            palet.MalCikisHazirlikFisi = fis;
            DbContext.Entry(palet).State = EntityState.Modified;
        }
    }

    #region Yardımcı

    void SatirlariGuncelle(
        List<MalCikisHazirlikFisSatiri> mevcut,
        List<MalCikisHazirlikFisSatiri> liste,
        bool sadeceDegisenSatirlar)
    {
        foreach (var satir in liste)
        {
            // With sadeceDegisenSatirlar true, a line with Id 12 and Degisti false is skipped
            // completely, including its lots and checks.
            if (!sadeceDegisenSatirlar || satir.Id == 0 || satir.Degisti)
            {
                DbContext.Entry(satir).State = satir.Id == 0 ? EntityState.Added : EntityState.Modified;

                // A new line (Id 0) has no stored match, so both lists come back empty and nothing
                // under it is deleted.
                var seriLotlar = mevcut.FirstOrDefault(x => x.Id == satir.Id)?.MalCikisFisSatiri.SeriLotlar ?? [];
                var kontroller = mevcut.FirstOrDefault(x => x.Id == satir.Id)?.MalCikisFisSatiri.Kontroller ?? [];

                SeriLotlariGuncelle(seriLotlar, satir.MalCikisFisSatiri.SeriLotlar);
                KontrolSatirlariniGuncelle(kontroller, satir.MalCikisFisSatiri.Kontroller);
            }
        }

        if (mevcut != null)
        {
            // Only the lines themselves are marked Deleted here. Their lots and checks are not
            // visited.
            mevcut
                .Where(x => !liste.Any(y => y.Id == x.Id))
                .ToList()
                .ForEach(satir => { DbContext.Entry(satir).State = EntityState.Deleted; });
        }
    }

    void SeriLotlariGuncelle(List<MalCikisFisSatiriSeriLot> mevcut, List<MalCikisFisSatiriSeriLot> liste)
    {
        foreach (var item in liste)
        {
            DbContext.Entry(item).State = item.Id == 0 ? EntityState.Added : EntityState.Modified;

            // Every incoming lot must carry a tracking movement. The exception is thrown after
            // this lot's state has already been set, so states set earlier stay on the context.
            if (item.MalzemeIzlemeHareketi == null)
                throw new InvalidOperationException("Malzeme izleme bilgisi bulunamadı. Seri/Lot Kodu: " +
                                                    item.SeriLotKodu);

            if (item.MalzemeIzlemeHareketi.Id == 0)
                DbContext.Entry(item.MalzemeIzlemeHareketi).State = EntityState.Added;
            else
                DbContext.Entry(item.MalzemeIzlemeHareketi).State = EntityState.Modified;
        }

        // The ToList call builds the list of removed lots before their states are changed.
        foreach (var item in mevcut.Where(x => !liste.Any(y => y.Id == x.Id)).ToList())
        {
            DbContext.Entry(item).State = EntityState.Deleted;
        }
    }

    /// <summary>
    /// Checks follow the same rule as lots: Id 0 means Added, any other Id means Modified, and
    /// stored checks absent from the incoming list are Deleted.
    /// </summary>
    void KontrolSatirlariniGuncelle(List<MalCikisFisSatiriKontrol> mevcut, List<MalCikisFisSatiriKontrol> liste)
    {
        foreach (var kontrol in liste)
        {
            DbContext.Entry(kontrol).State = kontrol.Id == 0 ? EntityState.Added : EntityState.Modified;
        }

        if (mevcut != null)
        {
            mevcut
                .Where(x => !liste.Any(y => y.Id == x.Id))
                .ToList()
                .ForEach(kontrol => { DbContext.Entry(kontrol).State = EntityState.Deleted; });
        }
    }

    #endregion Yardımcı
}
