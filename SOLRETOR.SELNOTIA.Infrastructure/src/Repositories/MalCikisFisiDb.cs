/*
 * Reads and stages changes to outgoing goods slips (MalCikisFisi) through the EF Core context from
 * the base repository. The read methods scope by ERP database, company and period plus a filter,
 * load one slip by Id with its full child graph, find one by slip number, or list those of a
 * shipment plan. No method here calls SaveChanges; the write methods only set EntityState on the
 * slip and its children. EkleGuncelleSil loads the stored graph through IdIleBul and then
 * reconciles each child list by Id: Id 0 is Added, a non-zero Id is Modified, and a stored Id
 * missing from the incoming list is Deleted.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories;

public class MalCikisFisiDb : Repository<MalCikisFisi>
{
    public MalCikisFisiDb(SELNOTIADbContext dbContext) : base(dbContext)
    {
    }

    /// <summary>
    /// The ERP database, company and period scope is applied before the filter, so Uygula can only
    /// narrow that scope; ToList runs the combined query once.
    /// </summary>
    public List<MalCikisFisi> Bul(string erpVeritabani, short firmaNo, short donemNo, MalCikisFisiFiltre filtre)
    {
        var sorgu = DbContext.MalCikisFisi
            .Where(x =>
                x.ERPVeritabani == erpVeritabani &&
                x.FirmaNo == firmaNo &&
                x.DonemNo == donemNo);

        sorgu = filtre.Uygula(sorgu);

        return sorgu.ToList();
    }

    /// <summary>
    /// Each chain repeats Include(Satirlar) because one ThenInclude chain reaches only one
    /// navigation under SeriLotlar; returns null when no slip has the Id.
    /// </summary>
    public MalCikisFisi? IdIleBul(int id)
    {
        var fis = DbContext.MalCikisFisi
            .Include(x => x.Satirlar)
                .ThenInclude(x => x.SeriLotlar)
                    .ThenInclude(x => x.MalzemeIzlemeHareketi)
            .Include(x => x.Satirlar)
                .ThenInclude(x => x.SeriLotlar)
                    .ThenInclude(x => x.SELNOTIAStokYeri)
            .Include(x => x.Satirlar)
                .ThenInclude(x => x.SeriLotlar)
                    .ThenInclude(x => x.Koli)
            .Include(x => x.Satirlar)
                .ThenInclude(x => x.SeriLotlar)
                    .ThenInclude(x => x.Palet)
            .Include(x => x.Satirlar)
                .ThenInclude(x => x.Kontroller)
            .Include(x => x.Satirlar)
                .ThenInclude(x => x.Bilesenler)
            .Include(x => x.Siparisler)
            .Include(x => x.Koliler)
            .Include(x => x.Paletler)
            .FirstOrDefault(x => x.Id == id);

        if (fis != null)
        {
            // Sorting happens in memory after loading, replacing the collection with a new list
            // ordered by SiraNo.
            fis.Satirlar = fis.Satirlar
                .OrderBy(x => x.SiraNo)
                .ToList();
        }

        return fis;
    }

    /// <summary>
    /// No Include is used, so lines, orders, boxes and pallets are not loaded here; if several
    /// slips share the number, the first match is returned.
    /// </summary>
    public MalCikisFisi? FisNoIleBul(string fisNo)
    {
        var fis = DbContext.MalCikisFisi
            .FirstOrDefault(x =>
                x.FisNo == fisNo);

        return fis;
    }

    /// <summary>
    /// Only the lines are included; an empty list comes back when no slip points to the plan.
    /// </summary>
    public List<MalCikisFisi> SevkiyatPlaniFisiIdIleBul(int sevkiyatFisId)
    {
        var fisler = DbContext.MalCikisFisi
            .Include(x => x.Satirlar)
            .Where(x => x.SevkiyatPlaniFisiId == sevkiyatFisId)
            .ToList();

        return fisler;
    }

    /// <summary>
    /// Passing an empty existing list means no stored line matches, so child lists get a null
    /// existing list and nothing is deleted; a line with Id 0 is Added and one with a non-zero Id
    /// is Modified.
    /// </summary>
    public void Ekle(MalCikisFisi fis)
    {
        DbContext.Entry(fis).State = EntityState.Added;

        SatirlariGuncelle(
            mevcut: new List<MalCikisFisSatiri>(),
            liste: fis.Satirlar);

        foreach (var siparis in fis.Siparisler)
        {
            // Every order is marked Added here, whatever its Id.
            DbContext.Entry(siparis).State = EntityState.Added;
        }

        foreach (var koli in fis.Koliler)
        {
            // Boxes and pallets are marked Modified rather than Added; setting the navigation
            // links each one to this slip when the context is saved.
            koli.MalCikisFisi = fis;
            DbContext.Entry(koli).State = EntityState.Modified;
        }

        foreach (var palet in fis.Paletler)
        {
            palet.MalCikisFisi = fis;
            DbContext.Entry(palet).State = EntityState.Modified;
        }
    }

    public void Guncelle(MalCikisFisi fis)
    {
        DbContext.Entry(fis).State = EntityState.Modified;
    }

    public void Sil(MalCikisFisi fis)
    {
        DbContext.Entry(fis).State = EntityState.Deleted;
    }

    public void EkleGuncelleSil(MalCikisFisi fis)
    {
        // Throws when the slip Id is not stored, before any entity state is changed.
        MalCikisFisi mevcut = IdIleBul(fis.Id)
            ?? throw new InvalidOperationException(
                $"Mal çıkış fişi bulunamadı. Id: {fis.Id}");

        DbContext.Entry(fis).State = EntityState.Modified;

        SatirlariGuncelle(
            mevcut: mevcut.Satirlar,
            liste: fis.Satirlar);

        // Only orders with Id 0 are added; orders that already have an Id are left as they are,
        // and orders missing from the list are not deleted.
        foreach (var siparis in fis.Siparisler.Where(x => x.Id == 0))
        {
            DbContext.Entry(siparis).State = EntityState.Added;
        }

        foreach (var koli in fis.Koliler)
        {
            koli.MalCikisFisi = fis;
            DbContext.Entry(koli).State = EntityState.Modified;
        }

        foreach (var palet in fis.Paletler)
        {
            palet.MalCikisFisi = fis;
            DbContext.Entry(palet).State = EntityState.Modified;
        }
    }

    /// <summary>
    /// When mevcut is null no deletions happen; for each incoming line the stored line with the
    /// same Id is looked up to supply its serial/lot, control and component lists for comparison,
    /// and a line with no stored match gives null for all three.
    /// </summary>
    private void SatirlariGuncelle(
        List<MalCikisFisSatiri>? mevcut,
        List<MalCikisFisSatiri> liste)
    {
        foreach (var satir in liste)
        {
            DbContext.Entry(satir).State = satir.Id == 0
                ? EntityState.Added
                : EntityState.Modified;

            SeriLotSatirlariniGuncelle(
                mevcut: mevcut?
                    .FirstOrDefault(x =>
                        x.Id == satir.Id)?
                    .SeriLotlar,
                liste: satir.SeriLotlar);

            KontrolSatirlariniGuncelle(
                mevcut: mevcut?
                    .FirstOrDefault(x =>
                        x.Id == satir.Id)?
                    .Kontroller,
                liste: satir.Kontroller);

            BilesenSatirlariniGuncelle(
                mevcut: mevcut?
                    .FirstOrDefault(x =>
                        x.Id == satir.Id)?
                    .Bilesenler,
                liste: satir.Bilesenler);
        }

        // Mevcut satırlar içerisinde liste içerisinde olmayanları bul ve sil
        // Seri Lot, Kontrol blge silinecek olan satır içinde de işaretlenerek sılınır
        mevcut?
            .Where(x =>
                !liste.Any(y =>
                    y.Id == x.Id))
            .ToList()
            .ForEach(satir =>
            {
                // Children of a removed line are marked Deleted one by one, because the child
                // methods only run for lines that are still in the incoming list.
                DbContext.Entry(satir).State = EntityState.Deleted;

                satir.SeriLotlar.ForEach(x =>
                {
                    DbContext.Entry(x).State = EntityState.Deleted;
                });

                satir.Kontroller.ForEach(x =>
                {
                    DbContext.Entry(x).State = EntityState.Deleted;
                });

                satir.Bilesenler.ForEach(x =>
                {
                    DbContext.Entry(x).State = EntityState.Deleted;
                });
            });
    }

    /// <summary>
    /// Any incoming serial/lot with no tracking movement (MalzemeIzlemeHareketi) throws; states set
    /// for earlier items and lines stay on the context.
    /// </summary>
    private void SeriLotSatirlariniGuncelle(
        List<MalCikisFisSatiriSeriLot>? mevcut,
        List<MalCikisFisSatiriSeriLot> liste)
    {
        foreach (var seriLot in liste)
        {
            DbContext.Entry(seriLot).State = seriLot.Id == 0
                ? EntityState.Added
                : EntityState.Modified;

            if (seriLot.MalzemeIzlemeHareketi == null)
            {
                throw new InvalidOperationException(
                    "Malzeme izleme bilgisi bulunamadı. " +
                    $"Seri/Lot Kodu: {seriLot.SeriLotKodu}");
            }

            // The tracking movement follows the same Id rule as its serial/lot: Id 0 is Added,
            // anything else is Modified.
            if (seriLot.MalzemeIzlemeHareketi.Id == 0)
            {
                DbContext.Entry(seriLot.MalzemeIzlemeHareketi).State =
                    EntityState.Added;
            }
            else
            {
                DbContext.Entry(seriLot.MalzemeIzlemeHareketi).State =
                    EntityState.Modified;
            }
        }



        // Mevcut seri lotlar içerisinde liste içerisinde olmayanları bul ve sil
        mevcut?
            .Where(x =>
                !liste.Any(y =>
                    y.Id == x.Id))
            .ToList()
            .ForEach(seriLot =>
            {
                // Only the serial/lot row is marked Deleted here; its tracking movement's state is
                // not changed.
                DbContext.Entry(seriLot).State = EntityState.Deleted;
            });
    }

    /// <summary>
    /// Uses the same Id-based reconciliation as the other child lists: Id 0 is Added, other Ids are
    /// Modified, and stored items whose Id is missing from the incoming list are Deleted.
    /// </summary>
    private void KontrolSatirlariniGuncelle(
        List<MalCikisFisSatiriKontrol>? mevcut,
        List<MalCikisFisSatiriKontrol> liste)
    {
        foreach (var kontrol in liste)
        {
            DbContext.Entry(kontrol).State = kontrol.Id == 0
                ? EntityState.Added
                : EntityState.Modified;
        }

        // Mevcut kontroller içerisinde liste içerisinde olmayanları bul ve sil
        mevcut?
            .Where(x =>
                !liste.Any(y =>
                    y.Id == x.Id))
            .ToList()
            .ForEach(kontrol =>
            {
                DbContext.Entry(kontrol).State = EntityState.Deleted;
            });
    }

    /// <summary>
    /// Uses the same pattern for components; with a null existing list nothing is deleted.
    /// </summary>
    private void BilesenSatirlariniGuncelle(
        List<MalCikisFisSatiriBilesen>? mevcut,
        List<MalCikisFisSatiriBilesen> liste)
    {
        foreach (var bilesen in liste)
        {
            DbContext.Entry(bilesen).State = bilesen.Id == 0
                ? EntityState.Added
                : EntityState.Modified;
        }

        // Mevcut bileşenler içerisinde liste içerisinde olmayanları bul ve sil
        mevcut?
            .Where(x =>
                !liste.Any(y =>
                    y.Id == x.Id))
            .ToList()
            .ForEach(bilesen =>
            {
                DbContext.Entry(bilesen).State = EntityState.Deleted;
            });
    }

    /// <summary>
    /// Mal çıkış fişinin hazırlık fişi veya yükleme fişlerinde kullanılıp kullanılmadığını kontrol eder
    /// </summary>
    /// <param name="id">Mal çıkış fişi Id</param>
    /// <returns>Eğer bu fiş aynı zamanda hazırlık fişi veya yükleme fişleri içerisinde kullanılıyorsa true döner</returns>
    public bool MalCikisFisiBaskaFislerdeKullanildiMi(int id)
    {
        // Returns false both when the slip is not used by preparation or loading slips and when no
        // slip has this Id.
        return DbContext.MalCikisFisi
            .Any(f => f.Id == id &&
                f.Satirlar.Any(s =>
                    s.HazirlikFisSatirlari.Any() || s.YuklemeFisSatirlari.Any()));
    }
}
