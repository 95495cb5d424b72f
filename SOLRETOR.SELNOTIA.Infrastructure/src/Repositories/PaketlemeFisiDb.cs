/*
 * Reads and stages changes to packing slips and their child rows in an EF Core context. Listing is
 * limited to one ERP database, firm number and period number, then filtered and paged. Single-slip
 * loading brings in the whole graph: lines, their tracking rows with each tracking row's movement,
 * stock location, box and pallet, plus the slip's boxes and pallets. The add, delete and update
 * methods only set entity states and never save. The update path reloads the stored slip with
 * IdIleBul and compares it with the incoming one to decide which lines and tracking rows are
 * added, modified or deleted.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    using Data;
    using Microsoft.EntityFrameworkCore;
    using SOLRETOR.Logo.Models;
    using SOLRETOR.SELNOTIA.ApplicationCore.Extensions;
    using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
    using SOLRETOR.SELNOTIA.ApplicationCore.Models;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class PaketlemeFisiDb : Repository<PaketlemeFisi>
    {
        public PaketlemeFisiDb(SELNOTIADbContext dbContext) : base(dbContext)
        {
        }

        public SayfaListe<PaketlemeFisi> Bul(string erpVeritabani, short firmaNo, short donemNo, int sayfaNo, int satirLimiti, PaketlemeFisiFiltre filtre)
        {
            var query = DbContext.PaketlemeFisi.Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.DonemNo == donemNo);

            // The three scope conditions are applied before the filter, and paging comes after
            // both, so page counts reflect only the filtered rows.
            return filtre.Uygula(query).ToPaginatedList(sayfaNo, satirLimiti);
        }

        public PaketlemeFisi IdIleBul(int id)
        {
            // Each chain repeats Satirlar.Izlemeler because one ThenInclude path reaches only one
            // navigation. The four chains load all four related entities of every tracking row in
            // one query. The result is null when no slip has this id.
            var fis = DbContext.PaketlemeFisi
                .Include(x => x.Satirlar)
                    .ThenInclude(x => x.Izlemeler)
                        .ThenInclude(x => x.MalzemeIzlemeHareketi)
                .Include(x => x.Satirlar)
                    .ThenInclude(x => x.Izlemeler)
                        .ThenInclude(x => x.SELNOTIAStokYeri)
                .Include(x => x.Satirlar)
                    .ThenInclude(x => x.Izlemeler)
                        .ThenInclude(x => x.Koli)
                .Include(x => x.Satirlar)
                    .ThenInclude(x => x.Izlemeler)
                        .ThenInclude(x => x.Palet)
                .Include(x => x.Koliler)
                .Include(x => x.Paletler)
                .FirstOrDefault(x => x.Id == id);

            // Satırları sıraya göre sırala
            if (fis != null)
            {
                // Include does not order the collection, so the loaded lines are replaced with a
                // new list sorted in memory.
                fis.Satirlar = fis.Satirlar
                    .OrderBy(x => x.SiraNo)
                    .ToList();
            }

            return fis;
        }

        public PaketlemeFisi FisNoIleBul(string fisNo)
        {
            return DbContext.PaketlemeFisi.FirstOrDefault(x => x.FisNo == fisNo);
        }

        public void Ekle(PaketlemeFisi fis)
        {
            DbContext.Entry(fis).State = EntityState.Added;
            // An empty stored list means every line is marked Added or Modified by its Id and none
            // is deleted. Setting a state through Entry does not reach child entities, so they
            // must be marked explicitly.
            SatirlariGuncelle([], fis.Satirlar);
            // Boxes and pallets are marked Modified, not Added, so they must already exist as
            // rows.
            KoliPaletleriGuncelle(fis);
        }

        public void Sil(PaketlemeFisi fis)
        {
            // Only the slip itself is marked Deleted. Its lines, tracking rows, boxes and pallets
            // keep their current state.
            DbContext.Entry(fis).State = EntityState.Deleted;
        }

        public void EkleGuncelleSil(PaketlemeFisi fis)
        {
            // Throws when the stored slip no longer exists, before any state is changed.
            var mevcutFis = IdIleBul(fis.Id)
                ?? throw new InvalidOperationException($"Paketleme fişi bulunamadı. Id: {fis.Id}");

            DbContext.Entry(fis).State = EntityState.Modified;
            SatirlariGuncelle(mevcutFis.Satirlar, fis.Satirlar);
            KoliPaletleriGuncelle(fis);
        }

        private void KoliPaletleriGuncelle(PaketlemeFisi fis)
        {
            foreach (var koli in fis.Koliler)
            {
                // The back-reference is set to the incoming slip before marking.
                koli.PaketlemeFisi = fis;
                DbContext.Entry(koli).State = EntityState.Modified;
            }

            foreach (var palet in fis.Paletler)
            {
                palet.PaketlemeFisi = fis;
                DbContext.Entry(palet).State = EntityState.Modified;
            }
        }

        private void SatirlariGuncelle(
            List<PaketlemeFisSatiri> mevcut,
            List<PaketlemeFisSatiri> liste)
        {
            foreach (var satir in liste)
            {
                DbContext.Entry(satir).State = satir.Id == 0 ? EntityState.Added : EntityState.Modified;
                // Passes null when the line is new or has no stored match, which skips the
                // deletion step for its tracking rows.
                IzlemeSatirlariniGuncelle(mevcut.FirstOrDefault(x => x.Id == satir.Id)?.Izlemeler, satir.Izlemeler);
            }

            mevcut.Where(x => !liste.Any(y => y.Id == x.Id)).ToList().ForEach(satir =>
            {
                DbContext.Entry(satir).State = EntityState.Deleted;
                // Tracking rows of a removed line are deleted one by one, because the line's
                // Deleted state does not cascade through Entry.
                satir.Izlemeler.ForEach(x => DbContext.Entry(x).State = EntityState.Deleted);
            });
        }

        private void IzlemeSatirlariniGuncelle(
            List<PaketlemeFisSatiriIzleme> mevcut,
            List<PaketlemeFisSatiriIzleme> liste)
        {
            foreach (var izleme in liste)
            {
                DbContext.Entry(izleme).State = izleme.Id == 0 ? EntityState.Added : EntityState.Modified;

                // Entries before this one have already been marked, so the exception leaves the
                // context partly changed.
                if (izleme.MalzemeIzlemeHareketi == null)
                {
                    throw new InvalidOperationException(
                        "Malzeme izleme bilgisi bulunamadı. Seri/Lot Kodu: " + izleme.SeriLotKodu);
                }

                DbContext.Entry(izleme.MalzemeIzlemeHareketi).State =
                    izleme.MalzemeIzlemeHareketi.Id == 0
                        ? EntityState.Added
                        : EntityState.Modified;
            }

            // Null for a new line, which has no stored tracking rows to remove.
            if (mevcut != null)
            {
                mevcut
                    .Where(x => !liste.Any(y => y.Id == x.Id))
                    .ToList()
                    .ForEach(izleme => DbContext.Entry(izleme).State = EntityState.Deleted);
            }
        }
    }
}
