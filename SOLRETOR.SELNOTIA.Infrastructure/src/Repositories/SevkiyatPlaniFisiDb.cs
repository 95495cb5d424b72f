/*
 * Reads and writes shipment plan records, each a tree of sub-groups, their lines and, per line,
 * serial/lot, control and component rows. Lookups either narrow by ERP database, firm and period
 * plus a filter, or find plans by Id, by plan code, or through the outbound documents linked to
 * them. Add, update and delete only set Entity Framework Core change-tracking states, so nothing
 * is written until the shared context is saved. The two flag methods are the exception: they run
 * an immediate UPDATE statement. EkleGuncelleSil loads the stored tree first and compares it with
 * the incoming tree by Id to choose each child's state.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class SevkiyatPlaniFisiDb(SELNOTIADbContext dbContext) : Repository<SevkiyatPlaniFisi>(dbContext)
    {
        /// <summary>
        /// The ERP database, firm and period conditions are always applied first. The filter can
        /// only narrow the query further, and ToList runs it.
        /// </summary>
        public List<SevkiyatPlaniFisi> Bul(string erpVeritabani, short firmaNo, short donemNo, SevkiyatPlaniFisiFiltre filtre)
        {
            var sorgu = DbContext.SevkiyatPlaniFisi
                .Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.DonemNo == donemNo);

            return filtre.Uygula(sorgu).ToList();
        }

        public SevkiyatPlaniFisi? IdIleBul(int id)
        {
            // Each Include restarts at AltGruplar because a ThenInclude chain follows only one
            // path. Three chains are needed to load serial/lot rows (with their stock location),
            // control rows and component rows under the same lines.
            var fis = DbContext.SevkiyatPlaniFisi
                .Include(x => x.AltGruplar)
                .ThenInclude(y => y.Satirlar)
                .ThenInclude(y => y.SeriLotlar)
                .ThenInclude(y => y.SELNOTIAStokYeri)
                .Include(x => x.AltGruplar)
                .ThenInclude(y => y.Satirlar)
                .ThenInclude(y => y.Kontroller)
                .Include(x => x.AltGruplar)
                .ThenInclude(y => y.Satirlar)
                .ThenInclude(y => y.Bilesenler)
                .FirstOrDefault(x => x.Id == id);

            if (fis != null)
            {
                // Include does not order the loaded collections, so each sub-group's lines are
                // replaced by a new list sorted by SiraNo in memory.
                foreach (var bg in fis.AltGruplar)
                {
                    bg.Satirlar = [.. bg.Satirlar.OrderBy(s => s.SiraNo)];
                }
            }

            return fis;
        }

        public SevkiyatPlaniFisi? SevkiyatKoduIleBul(string sevkiyatPlaniKodu)
        {
            // Only sub-groups and lines are loaded here; the per-line child collections stay
            // unloaded. If several plans share the code, FirstOrDefault returns just one.
            var fis = DbContext.SevkiyatPlaniFisi
                .Include(x => x.AltGruplar)
                .ThenInclude(y => y.Satirlar)
                .FirstOrDefault(x => x.SevkiyatPlaniKodu == sevkiyatPlaniKodu);

            if (fis != null)
            {
                foreach (var bg in fis.AltGruplar)
                {
                    bg.Satirlar = [.. bg.Satirlar.OrderBy(s => s.SiraNo)];
                }
            }

            return fis;
        }

        public List<SevkiyatPlaniFisi> MalCikisFisiIdleriIleBul(List<int> malCikisFisiIdleri)
        {
            // Returns plans with at least one outbound document whose Id is in the list. An empty
            // list matches nothing and gives an empty result.
            return [.. DbContext.SevkiyatPlaniFisi
                .Where(x => x.MalCikisFisleri.Any(f => malCikisFisiIdleri.Contains(f.Id)))];
        }

        public List<SevkiyatPlaniFisi> HazirlikFisiIdIleBul(int malCikisHazirlikFisiId)
        {
            // Reaches the preparation document through three levels: outbound document, its lines,
            // then their preparation lines, matched on FisId.
            return [.. DbContext.SevkiyatPlaniFisi
                .Where(x => x.MalCikisFisleri.Any(f => f.Satirlar.Any(s => s.HazirlikFisSatirlari.Any(ys => ys.FisId == malCikisHazirlikFisiId))))];
        }

        public List<SevkiyatPlaniFisi> YuklemeFisiIdIleBul(int malCikisYuklemeFisiId)
        {
            return [.. DbContext.SevkiyatPlaniFisi
                .Where(x => x.MalCikisFisleri.Any(f => f.Satirlar.Any(s => s.YuklemeFisSatirlari.Any(ys => ys.FisId == malCikisYuklemeFisiId))))];
        }

        public void Ekle(SevkiyatPlaniFisi sevkiyatPlaniFisi)
        {
            // Every entity must be marked one by one down the tree. A child not reachable through
            // these collections is not inserted.
            DbContext.Entry(sevkiyatPlaniFisi).State = EntityState.Added;

            foreach (var altGrup in sevkiyatPlaniFisi.AltGruplar)
            {
                DbContext.Entry(altGrup).State = EntityState.Added;

                foreach (var satir in altGrup.Satirlar)
                {
                    DbContext.Entry(satir).State = EntityState.Added;

                    foreach (var seriLot in satir.SeriLotlar)
                    {
                        DbContext.Entry(seriLot).State = EntityState.Added;
                    }

                    foreach (var kontrol in satir.Kontroller)
                    {
                        DbContext.Entry(kontrol).State = EntityState.Added;
                    }

                    foreach (var bilesen in satir.Bilesenler)
                    {
                        DbContext.Entry(bilesen).State = EntityState.Added;
                    }
                }
            }
        }

        public void Guncelle(SevkiyatPlaniFisi fis)
        {
            // Modified marks every scalar column for update. The flag is then excluded so only the
            // two dedicated methods below can change it.
            DbContext.Entry(fis).State = EntityState.Modified;

            DbContext.Entry(fis).Property(x => x.DepoTransferFisleriOlusturuldu).IsModified = false;
        }

        public bool DepoTransferFisleriOlusturulduIsaretle(int id)
        {
            // This works as a compare-and-set. The row changes only if the flag is still false, so
            // two concurrent callers cannot both get true. It returns false when the Id is missing
            // or the flag was already set.
            return DbContext.SevkiyatPlaniFisi
                .Where(x => x.Id == id && !x.DepoTransferFisleriOlusturuldu)
                .ExecuteUpdate(x => x.SetProperty(y => y.DepoTransferFisleriOlusturuldu, true)) == 1;
        }

        public bool DepoTransferFisleriOlusturulduKaldir(int id)
        {
            return DbContext.SevkiyatPlaniFisi
                .Where(x => x.Id == id && x.DepoTransferFisleriOlusturuldu)
                .ExecuteUpdate(x => x.SetProperty(y => y.DepoTransferFisleriOlusturuldu, false)) == 1;
        }

        public void Sil(SevkiyatPlaniFisi fis)
        {
            // Only the root entry is marked; this method changes no child's state.
            DbContext.Entry(fis).State = EntityState.Deleted;
        }

        public void EkleGuncelleSil(SevkiyatPlaniFisi fis)
        {
            // The stored tree is loaded only to find children that were removed. A missing record
            // stops the update with an exception.
            var mevcut = IdIleBul(fis.Id) ?? throw new InvalidOperationException($"Sevkiyat planı fişi bulunamadı. Id: {fis.Id}");
            DbContext.Entry(fis).State = EntityState.Modified;

            DbContext.Entry(fis).Property(x => x.DepoTransferFisleriOlusturuldu).IsModified = false;

            AltGruplariveSatirlariGuncelle(mevcut.AltGruplar, fis.AltGruplar);
        }

        #region Private Methods

        private void AltGruplariveSatirlariGuncelle(List<SevkiyatPlaniFisiAltGrup> mevcut, List<SevkiyatPlaniFisiAltGrup> liste)
        {
            foreach (var altGrup in liste)
            {
                // Id 0 means the row has not been stored yet.
                DbContext.Entry(altGrup).State = altGrup.Id == 0 ? EntityState.Added : EntityState.Modified;

                // For a new sub-group nothing matches, so the child helpers get null and delete
                // nothing beneath it.
                var mevcutAltGrup = mevcut?.FirstOrDefault(x => x.Id == altGrup.Id);

                foreach (var satir in altGrup.Satirlar)
                {
                    DbContext.Entry(satir).State = satir.Id == 0 ? EntityState.Added : EntityState.Modified;

                    var mevcutSatir = mevcutAltGrup?.Satirlar.FirstOrDefault(x => x.Id == satir.Id);

                    SeriLotSatirlariniGuncelle(mevcutSatir?.SeriLotlar, satir.SeriLotlar);
                    KontrolSatirlariniGuncelle(mevcutSatir?.Kontroller, satir.Kontroller);
                    BilesenSatirlariniGuncelle(mevcutSatir?.Bilesenler, satir.Bilesenler);
                }

                // Stored lines of this sub-group whose Id is absent from the incoming lines are
                // deleted.
                mevcutAltGrup?.Satirlar
                    .Where(x => !altGrup.Satirlar.Any(y => y.Id == x.Id))
                    .ToList()
                    .ForEach(satir => DbContext.Entry(satir).State = EntityState.Deleted);
            }

            // Example: stored sub-groups {1, 2} and incoming {1, 0}. Sub-group 1 is modified, the
            // new one is added, and 2 is deleted here.
            mevcut?
                .Where(x => !liste.Any(y => y.Id == x.Id))
                .ToList()
                .ForEach(altGrup => DbContext.Entry(altGrup).State = EntityState.Deleted);
        }

        /// <summary>
        /// Same pattern for serial/lot rows: incoming rows are added or modified by Id. When a
        /// stored list exists, its rows missing from the incoming list are deleted.
        /// </summary>
        private void SeriLotSatirlariniGuncelle(List<SevkiyatPlaniFisSatiriSeriLot>? mevcut, List<SevkiyatPlaniFisSatiriSeriLot> liste)
        {
            foreach (var seriLot in liste)
                DbContext.Entry(seriLot).State = seriLot.Id == 0 ? EntityState.Added : EntityState.Modified;

            mevcut?
                .Where(x => !liste.Any(y => y.Id == x.Id))
                .ToList()
                .ForEach(seriLot => DbContext.Entry(seriLot).State = EntityState.Deleted);
        }

        /// <summary>
        /// Applies the serial/lot pattern to control rows.
        /// </summary>
        private void KontrolSatirlariniGuncelle(List<SevkiyatPlaniFisSatiriKontrol>? mevcut, List<SevkiyatPlaniFisSatiriKontrol> liste)
        {
            foreach (var kontrol in liste)
                DbContext.Entry(kontrol).State = kontrol.Id == 0 ? EntityState.Added : EntityState.Modified;

            mevcut?
                .Where(x => !liste.Any(y => y.Id == x.Id))
                .ToList()
                .ForEach(kontrol => DbContext.Entry(kontrol).State = EntityState.Deleted);
        }

        /// <summary>
        /// Applies the serial/lot pattern to component rows.
        /// </summary>
        private void BilesenSatirlariniGuncelle(List<SevkiyatPlaniFisSatiriBilesen>? mevcut, List<SevkiyatPlaniFisSatiriBilesen> liste)
        {
            foreach (var bilesen in liste)
                DbContext.Entry(bilesen).State = bilesen.Id == 0 ? EntityState.Added : EntityState.Modified;

            mevcut?
                .Where(x => !liste.Any(y => y.Id == x.Id))
                .ToList()
                .ForEach(bilesen => DbContext.Entry(bilesen).State = EntityState.Deleted);
        }

        #endregion
    }
}
