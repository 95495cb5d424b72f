/*
 * Reads and writes SatinAlmaIadeFisi records together with their lines, serial/lot rows, control
 * rows and stock slips. Reads are scoped to an ERP database, firm and period, or fetched by Id or
 * FisNo. Writes only set entity states on the shared DbContext, so a caller must save the context
 * afterwards. EkleGuncelleSil loads the stored graph and compares it by Id with the incoming one.
 * Items with Id 0 become Added, other incoming items become Modified, and stored items missing
 * from the incoming lists become Deleted.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class SatinAlmaIadeFisiDb : Repository<SatinAlmaIadeFisi>
    {
        public SatinAlmaIadeFisiDb(SELNOTIADbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// The base query is scoped to one ERP database, firm and period before the filter's Uygula
        /// adds its own conditions. ToList then runs the query.
        /// </summary>
        public List<SatinAlmaIadeFisi> Bul(string erpVeritabani, short firmaNo, short donemNo, SatinAlmaIadeFisiFiltre filtre)
        {
            var query = DbContext.SatinAlmaIadeFisi
                .Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.DonemNo == donemNo);

            return filtre.Uygula(query).ToList();
        }

        public SatinAlmaIadeFisi? IdIleBul(int id)
        {
            // The Include chain is repeated because each ThenInclude path reaches only one
            // navigation. This loads each serial/lot row's MalzemeIzlemeHareketi and
            // SELNOTIAStokYeri, plus each line's Kontroller.
            var fis = DbContext.SatinAlmaIadeFisi
                .Include(x => x.Satirlar)
				.ThenInclude(x => x.SeriLotlar)
				.ThenInclude(x => x.MalzemeIzlemeHareketi)
				.Include(x => x.Satirlar)
				.ThenInclude(x => x.SeriLotlar)
				.ThenInclude(x => x.SELNOTIAStokYeri)
                .Include(x => x.Satirlar)
                .ThenInclude(x => x.Kontroller)
                .FirstOrDefault(x => x.Id == id);

            if (fis != null)
            {
                // Lines are sorted in memory by SiraNo, since Include gives no ordering of the
                // collection.
                fis.Satirlar = fis.Satirlar.OrderBy(x => x.SiraNo).ToList();
            }

            return fis;
        }

        public SatinAlmaIadeFisi? FisNoIleBul(string fisNo)
        {
            // Only the slip itself is loaded, without related data.
            return DbContext.SatinAlmaIadeFisi
                .FirstOrDefault(x => x.FisNo == fisNo);
        }

        public void Ekle(SatinAlmaIadeFisi fis)
        {
            DbContext.Entry(fis).State = EntityState.Added;
            // Passing an empty stored list means no deletions happen. Each line and child with Id
            // 0 is marked Added, and the rest are marked Modified.
            SatirlariGuncelle([], fis.Satirlar);

            foreach (var stokFisi in fis.StokFisleri)
            {
                DbContext.Entry(stokFisi).State = EntityState.Added;
            }
        }

        public void Guncelle(SatinAlmaIadeFisi fis)
        {
            DbContext.Entry(fis).State = EntityState.Modified;
        }

        public void Sil(SatinAlmaIadeFisi fis)
        {
            DbContext.Entry(fis).State = EntityState.Deleted;
        }

        public void EkleGuncelleSil(SatinAlmaIadeFisi fis)
        {
            // The stored graph is reloaded so that removed lines and children can be found. An Id
            // that is not in the database throws.
            var mevcut = IdIleBul(fis.Id)
                ?? throw new InvalidOperationException($"Satın alma iade fişi bulunamadı. Id: {fis.Id}");

            DbContext.Entry(fis).State = EntityState.Modified;
            SatirlariGuncelle(mevcut.Satirlar, fis.Satirlar);

            // Only new stock slips, those with Id 0, are added; existing ones are left untouched.
            foreach (var stokFisi in fis.StokFisleri.Where(x => x.Id == 0))
            {
                DbContext.Entry(stokFisi).State = EntityState.Added;
            }
        }

        /// <summary>
        /// Children are matched against the stored line with the same Id, or receive null for a new
        /// line. Example: stored lines {1,2} and incoming lines {1,0} give 1 Modified, the new line
        /// Added, and 2 Deleted together with its serial/lot and control rows.
        /// </summary>
        private void SatirlariGuncelle(List<SatinAlmaIadeFisSatiri> mevcut, List<SatinAlmaIadeFisSatiri> liste)
        {
            foreach (var satir in liste)
            {
                DbContext.Entry(satir).State = satir.Id == 0 ? EntityState.Added : EntityState.Modified;
                SeriLotSatirlariniGuncelle(mevcut.FirstOrDefault(x => x.Id == satir.Id)?.SeriLotlar, satir.SeriLotlar);
                KontrolSatirlariniGuncelle(mevcut.FirstOrDefault(x => x.Id == satir.Id)?.Kontroller, satir.Kontroller);
            }

            mevcut?.Where(x => !liste.Any(y => y.Id == x.Id)).ToList().ForEach(satir =>
            {
                DbContext.Entry(satir).State = EntityState.Deleted;
                satir.SeriLotlar.ForEach(x => DbContext.Entry(x).State = EntityState.Deleted);
                satir.Kontroller.ForEach(x => DbContext.Entry(x).State = EntityState.Deleted);
            });
        }

        private void SeriLotSatirlariniGuncelle(List<SatinAlmaIadeFisSatiriSeriLot>? mevcut, List<SatinAlmaIadeFisSatiriSeriLot> liste)
        {
            foreach (var seriLot in liste)
            {
                DbContext.Entry(seriLot).State = seriLot.Id == 0 ? EntityState.Added : EntityState.Modified;

                // Every serial/lot row must carry a MalzemeIzlemeHareketi. The row's own state is
                // already set when this check throws.
                if (seriLot.MalzemeIzlemeHareketi == null)
                    throw new InvalidOperationException($"Malzeme izleme bilgisi bulunamadı. Seri/Lot Kodu: {seriLot.SeriLotKodu}");

                DbContext.Entry(seriLot.MalzemeIzlemeHareketi).State = seriLot.MalzemeIzlemeHareketi.Id == 0 ? EntityState.Added : EntityState.Modified;
            }

            // A null stored list, which happens for a new line, skips all deletions.
            mevcut?.Where(x => !liste.Any(y => y.Id == x.Id)).ToList().ForEach(seriLot =>
            {
                DbContext.Entry(seriLot).State = EntityState.Deleted;
            });
        }

        private void KontrolSatirlariniGuncelle(List<SatinAlmaIadeFisSatiriKontrol>? mevcut, List<SatinAlmaIadeFisSatiriKontrol> liste)
        {
            foreach (var kontrol in liste)
            {
                DbContext.Entry(kontrol).State = kontrol.Id == 0 ? EntityState.Added : EntityState.Modified;
            }

            mevcut?.Where(x => !liste.Any(y => y.Id == x.Id)).ToList().ForEach(kontrol =>
            {
                DbContext.Entry(kontrol).State = EntityState.Deleted;
            });
        }
    }
}
