/*
 * Reads SayimFisi records in two ways: as filtered lists scoped to an ERP database, firm and
 * period, or as one slip loaded with its lines, Izlemeler and Kontroller. It also writes a slip
 * with its lines and their children by setting Entity Framework states on the context. Each line
 * and child with Id 0 is marked Added, and any other is marked Modified. Stored items that are
 * missing from the incoming lists are marked Deleted. These methods only mark states, so the data
 * reaches the database only when the context is saved separately.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using Microsoft.EntityFrameworkCore;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class SayimFisiDb : Repository<SayimFisi>
    {
        public SayimFisiDb(SELNOTIADbContext dbContext) : base(dbContext)
        {

        }

        public List<SayimFisi> Bul(string erpVeritabani, Int16 firmaNo, Int16 donemNo, SayimFisiFiltre filtre)
        {
            var fis = DbContext.SayimFisi
                .Include(x => x.SayimEmri)
                .Include(x => x.Olusturan)
                .Include(x => x.Degistiren)
                .Where(
                x => x.ERPVeritabani == erpVeritabani &&
                    x.FirmaNo == firmaNo &&
                    x.DonemNo == donemNo
                );

            // The scoped query goes through filtre.Uygula, and ToList runs it only after that.
            var liste = filtre.Uygula(fis).ToList();
            foreach (var item in liste)
            {
                // Passwords are blanked on the loaded users before they are returned. Olusturan is
                // used with no null check, while Degistiren may be null.
                item.Olusturan.Parola = string.Empty;
                if (item.Degistiren != null)
                    item.Degistiren.Parola = string.Empty;
            }

            return liste;
        }

        public SayimFisi? IdIleBul(int id)
        {
            var fis = DbContext.SayimFisi
                .Include(x => x.SayimEmri)
                .Include(x => x.Satirlar).ThenInclude(x => x.Izlemeler).ThenInclude(x => x.SELNOTIAStokYeri)
                .Include(x => x.Satirlar).ThenInclude(x => x.Kontroller)
                .FirstOrDefault(x => x.Id == id);

            if (fis != null)
            {
                // The line collection is replaced with a copy sorted in ascending SiraNo order,
                // because Include does not order the related rows.
                fis.Satirlar = fis.Satirlar.OrderBy(x => x.SiraNo).ToList();
            }

            return fis;
        }

        public SayimFisi? FisNoIleBul(string fisNo)
        {
            return DbContext.SayimFisi.FirstOrDefault(x => x.FisNo == fisNo);
        }

        public List<SayimFisi> SayimEmriIdIleBul(string erpVeritabani, Int16 firmaNo, Int16 donemNo, int sayimEmriId)
        {
            return DbContext.SayimFisi.Where(
                x => x.ERPVeritabani == erpVeritabani &&
                    x.FirmaNo == firmaNo &&
                    x.DonemNo == donemNo &&
                    x.SayimEmriId == sayimEmriId
                ).ToList();
        }

        public void Ekle(SayimFisi fis)
        {
            DbContext.Entry(fis).State = EntityState.Added;
            // A new slip has no stored lines, so an empty list is passed in. Lines with Id 0
            // become Added, nothing is deleted, and the children get a null stored list.
            SatirlariGuncelle([], fis.Satirlar);
        }

        public void Guncelle(SayimFisi fis)
        {
            DbContext.Entry(fis).State = EntityState.Modified;
        }

        public void Sil(SayimFisi fis)
        {
            DbContext.Entry(fis).State = EntityState.Deleted;
        }

        public void EkleGuncelleSil(SayimFisi fis)
        {
            // The stored graph is loaded first so that removed lines and children can be found. An
            // unknown Id throws instead of updating.
            var mevcutFis = IdIleBul(fis.Id) ?? throw new InvalidOperationException($"Sayım fişi bulunamadı. Id: {fis.Id}");

            DbContext.Entry(fis).State = EntityState.Modified;
            SatirlariGuncelle(mevcutFis.Satirlar, fis.Satirlar);
        }

        private void SatirlariGuncelle(List<SayimFisSatiri> mevcut, List<SayimFisSatiri> liste)
        {
            foreach (SayimFisSatiri satir in liste)
            {
                // A line with a nonzero Id is marked Modified even if none of its values changed.
                DbContext.Entry(satir).State = satir.Id == 0 ? EntityState.Added : EntityState.Modified;

                // For a new line no stored line matches, so null is passed and no child deletion
                // is attempted for it.
                SeriLotSatirlariniGuncelle(mevcut?.FirstOrDefault(x => x.Id == satir.Id)?.Izlemeler, satir.Izlemeler);
                KontrolSatirlariniGuncelle(mevcut?.FirstOrDefault(x => x.Id == satir.Id)?.Kontroller, satir.Kontroller);
            }

            //Silinen satırları bul ve sil.
            mevcut?.Where(x => !liste.Any(y => y.Id == x.Id))
                .ToList()
                 .ForEach(satir =>
                 {
                     // A removed line is deleted together with all of its stored Izlemeler and
                     // Kontroller.
                     DbContext.Entry(satir).State = EntityState.Deleted;
                     satir.Izlemeler.ForEach(x => DbContext.Entry(x).State = EntityState.Deleted);
                     satir.Kontroller.ForEach(x => DbContext.Entry(x).State = EntityState.Deleted);
                 });
        }

        /// <summary>
        /// Each child in liste is marked Added or Modified by its Id. A stored child whose Id is
        /// not in liste is marked Deleted, and a null mevcut skips that step.
        /// </summary>
        private void SeriLotSatirlariniGuncelle(List<SayimFisSatiriIzleme>? mevcut, List<SayimFisSatiriIzleme> liste)
        {
            foreach (var seriLot in liste)
            {
                DbContext.Entry(seriLot).State = seriLot.Id == 0 ? EntityState.Added : EntityState.Modified;
            }

            //Silinen satırları bul ve sil.
            mevcut?.Where(x => !liste.Any(y => y.Id == x.Id))
                .ToList()
                 .ForEach(seriLot => DbContext.Entry(seriLot).State = EntityState.Deleted);
        }

        /// <summary>
        /// Kontroller follow the same Id rules as Izlemeler.
        /// </summary>
        private void KontrolSatirlariniGuncelle(List<SayimFisSatiriKontrol>? mevcut, List<SayimFisSatiriKontrol> liste)
        {
            foreach (var seriLot in liste)
            {
                DbContext.Entry(seriLot).State = seriLot.Id == 0 ? EntityState.Added : EntityState.Modified;
            }

            //Silinen satırları bul ve sil.
            mevcut?.Where(x => !liste.Any(y => y.Id == x.Id))
                .ToList()
                 .ForEach(kontrol => DbContext.Entry(kontrol).State = EntityState.Deleted);
        }
    }
}
