/*
 * Keeps SatisIadeFisi slips in the EF Core context by setting entry states on the slip, its
 * Satirlar, their SeriLotlar, MalzemeIzlemeHareketi and Kontroller, and StokFisleri; nothing here
 * calls SaveChanges, so the caller must save afterwards. Ekle and EkleGuncelleSil walk the lines
 * through SatirlariGuncelle, which hands each line's children to the two child helpers.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class SatisIadeFisiDb : Repository<SatisIadeFisi>
    {
        public SatisIadeFisiDb(SELNOTIADbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// Narrows to one ERPVeritabani, FirmaNo and DonemNo, then passes that query to
        /// filtre.Uygula and runs it with ToList.
        /// </summary>
        public List<SatisIadeFisi> Bul(string erpVeritabani, short firmaNo, short donemNo, SatisIadeFisiFiltre filtre)
        {
            var sorgu = DbContext.SatisIadeFisi.Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.DonemNo == donemNo);
            return filtre.Uygula(sorgu).ToList();
        }

        public SatisIadeFisi? IdIleBul(int id)
        {
            // Each Include(Satirlar) starts a new path because a ThenInclude chain follows one
            // branch; together they load SeriLotlar with both references, plus Kontroller.
            var entity = DbContext.SatisIadeFisi
                .Include(x => x.Satirlar)
                .ThenInclude(s => s.SeriLotlar)
                .ThenInclude(s => s.MalzemeIzlemeHareketi)
                .Include(x => x.Satirlar)
                .ThenInclude(s => s.SeriLotlar)
                .ThenInclude(s => s.SELNOTIAStokYeri)
                .Include(x => x.Satirlar)
                .ThenInclude(s => s.Kontroller)
                .FirstOrDefault(x => x.Id == id);

            // Include gives no order, so lines are replaced by a list sorted by SiraNo; a missing
            // Id returns null.
            if (entity != null)
                entity.Satirlar = entity.Satirlar.OrderBy(x => x.SiraNo).ToList();
            return entity;
        }

        public SatisIadeFisi? FisNoIleBul(string fisNo)
        {
            // Loads only the slip row, without IdIleBul's includes, and returns the first match if
            // FisNo repeats.
            return DbContext.SatisIadeFisi.FirstOrDefault(x => x.FisNo == fisNo);
        }

        public void Ekle(SatisIadeFisi fis)
        {
            DbContext.Entry(fis).State = EntityState.Added;
            // An empty stored list means each line is Added or Modified by its Id and nothing is
            // deleted.
            SatirlariGuncelle(new(), fis.Satirlar);

            // Every stock slip is added, whatever its Id.
            foreach (var stokFisi in fis.StokFisleri)
                DbContext.Entry(stokFisi).State = EntityState.Added;
        }

        public void Guncelle(SatisIadeFisi fis)
        {
            // Only the slip's own entry changes; its lines keep their current states.
            DbContext.Entry(fis).State = EntityState.Modified;
        }

        public void Sil(SatisIadeFisi fis)
        {
            DbContext.Entry(fis).State = EntityState.Deleted;
        }

        public void EkleGuncelleSil(SatisIadeFisi fis)
        {
            // Loads the stored graph to diff against; an unknown Id throws before any state is
            // set.
            var mevcut = IdIleBul(fis.Id) ?? throw new InvalidOperationException($"Satış iade fişi bulunamadı. Id: {fis.Id}");
            DbContext.Entry(fis).State = EntityState.Modified;
            SatirlariGuncelle(mevcut.Satirlar, fis.Satirlar);

            // Unlike Ekle, only stock slips with Id 0 are added.
            foreach (var stokFisi in fis.StokFisleri.Where(x => x.Id == 0))
                DbContext.Entry(stokFisi).State = EntityState.Added;
        }

        private void SatirlariGuncelle(List<SatisIadeFisSatiri> mevcut, List<SatisIadeFisSatiri> liste)
        {
            foreach (var satir in liste)
            {
                DbContext.Entry(satir).State = satir.Id == 0 ? EntityState.Added : EntityState.Modified;

                // A new line finds no match, so its children are diffed against null and none are
                // deleted.
                var mevcutSatir = mevcut.FirstOrDefault(x => x.Id == satir.Id);
                SeriLotSatirlariniGuncelle(mevcutSatir?.SeriLotlar, satir.SeriLotlar);
                KontrolSatirlariniGuncelle(mevcutSatir?.Kontroller, satir.Kontroller);
            }

            if (mevcut != null)
            {
                mevcut.Where(x => !liste.Any(y => y.Id == x.Id)).ToList().ForEach(satir =>
                {
                    DbContext.Entry(satir).State = EntityState.Deleted;
                    satir.SeriLotlar.ForEach(x => DbContext.Entry(x).State = EntityState.Deleted);
                    satir.Kontroller.ForEach(x => DbContext.Entry(x).State = EntityState.Deleted);
                });
            }
        }

        private void SeriLotSatirlariniGuncelle(List<SatisIadeFisSatiriSeriLot>? mevcut, List<SatisIadeFisSatiriSeriLot> liste)
        {
            foreach (var seriLot in liste)
            {
                DbContext.Entry(seriLot).State = seriLot.Id == 0 ? EntityState.Added : EntityState.Modified;

                // A null MalzemeIzlemeHareketi throws after this row's state is set; rows handled
                // earlier keep their states.
                if (seriLot.MalzemeIzlemeHareketi == null)
                    throw new InvalidOperationException($"Malzeme izleme bilgisi bulunamadı. Seri/Lot Kodu: {seriLot.SeriLotKodu}");

                if (seriLot.MalzemeIzlemeHareketi.Id == 0)
                    DbContext.Entry(seriLot.MalzemeIzlemeHareketi).State = EntityState.Added;
                else
                    DbContext.Entry(seriLot.MalzemeIzlemeHareketi).State = EntityState.Modified;
            }

            // Null for a new line, so nothing is deleted then.
            if (mevcut != null)
            {
                mevcut.Where(x => !liste.Any(y => y.Id == x.Id)).ToList().ForEach(seriLot =>
                {
                    DbContext.Entry(seriLot).State = EntityState.Deleted;
                });
            }
        }

        /// <summary>
        /// Same Id rule as SeriLotSatirlariniGuncelle: Id 0 Added, others Modified, stored rows
        /// absent from liste Deleted.
        /// </summary>
        private void KontrolSatirlariniGuncelle(List<SatisIadeFisSatiriKontrol>? mevcut, List<SatisIadeFisSatiriKontrol> liste)
        {
            foreach (var kontrol in liste)
            {
                DbContext.Entry(kontrol).State = kontrol.Id == 0 ? EntityState.Added : EntityState.Modified;
            }

            if (mevcut != null)
            {
                mevcut.Where(x => !liste.Any(y => y.Id == x.Id)).ToList().ForEach(kontrol =>
                {
                    DbContext.Entry(kontrol).State = EntityState.Deleted;
                });
            }
        }
    }
}
