/*
 * Loads SayimFisi records through the EF Core context, scoped by ERPVeritabani, FirmaNo and
 * DonemNo, and writes a whole SayimFisi graph by setting each entity's state by hand.
 * EkleGuncelleSil loads the stored graph with IdIleBul and passes the stored and incoming Satirlar
 * to SatirlariGuncelle. That method descends into SeriLotlar, their MalzemeIzlemeHareketi and
 * Kaynaklar, and into Kontroller. At every level an incoming item with Id 0 becomes Added and any
 * other becomes Modified. A stored item whose Id is missing from the incoming list becomes Deleted
 * together with its children. No SaveChanges call appears here, so the marked states are written
 * only when the context is saved.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositores
{
    public class SayimFisiDb : Repository<SayimFisi>
    {
        public SayimFisiDb(SELNOTIADbContext dbContext) : base(dbContext)
        {

        }

        /// <summary>
        /// The three scope conditions are applied first and filtre.Uygula receives the IQueryable,
        /// so its conditions join the same database query before ToList runs it.
        /// </summary>
        public List<SayimFisi> Bul(string erpVeritabani, short firmaNo, short donemNo, SayimFisiFiltre filtre)
        {
            IQueryable<SayimFisi> sorgu = DbContext.SayimFisi.Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.DonemNo == donemNo);

            return filtre.Uygula(sorgu).ToList();
        }

        public SayimFisi IdIleBul(int id)
        {
            // ThenInclude chains cannot branch, so Satirlar is included once per nested path to
            // load each of the four child navigations; the result is null when no Id matches.
            SayimFisi fis = DbContext.SayimFisi
                                 .Include(x => x.Satirlar)
                                    .ThenInclude(x => x.SeriLotlar)
                                        .ThenInclude(x => x.MalzemeIzlemeHareketi)
                                 .Include(x => x.Satirlar)
                                    .ThenInclude(x => x.SeriLotlar)
                                        .ThenInclude(x => x.Kaynaklar)
                                            .ThenInclude(x => x.MalzemeIzlemeHareketi)
                                 .Include(x => x.Satirlar)
                                    .ThenInclude(x => x.SeriLotlar)
                                        .ThenInclude(x => x.SELNOTIAStokYeri)
                                 .Include(x => x.Satirlar)
                                    .ThenInclude(x => x.Kontroller)
                                 .FirstOrDefault(x => x.Id == id);

            // Include gives no ordering, so the lines are sorted by SiraNo in memory; the null
            // check covers the FirstOrDefault miss.
            if (fis != null)
                fis.Satirlar = fis.Satirlar.OrderBy(x => x.SiraNo).ToList();

            return fis;
        }

        public SayimFisi FisNoIleBul(string fisNo)
        {
            // Returns only the header row without any children, or null when no FisNo matches.
            return DbContext.SayimFisi.FirstOrDefault(x => x.FisNo == fisNo);
        }

        public List<SayimFisi> SayimEmriIdIleBul(string erpVeritabani, short firmaNo, short donemNo, int sayimEmriId)
        {
            return DbContext.SayimFisi.Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.DonemNo == donemNo && x.SayimEmriId == sayimEmriId).ToList();
        }

        public new void Ekle(SayimFisi fis)
        {
            // The header is marked Added, and an empty stored list is passed so every line passes
            // through the Id 0 rule while nothing is marked Deleted.
            DbContext.Entry(fis).State = EntityState.Added;
            SatirlariGuncelle(new List<SayimFisSatiri>(), fis.Satirlar);
        }

        public new void Guncelle(SayimFisi fis)
        {
            // Only the header is marked; lines and their children keep whatever state they already
            // had.
            DbContext.Entry(fis).State = EntityState.Modified;
        }

        public new void Sil(SayimFisi fis)
        {
            // Beyond the header, only the MalzemeIzlemeHareketi under each Kaynak is marked here,
            // and the loop walks whatever Satirlar are loaded on fis.
            DbContext.Entry(fis).State = EntityState.Deleted;

            foreach (SayimFisSatiri satir in fis.Satirlar)
            {
                foreach (SayimFisSatiriSeriLot seriLot in satir.SeriLotlar)
                {
                    foreach (SayimFisSatiriSeriLotKaynak kaynak in seriLot.Kaynaklar)
                    {
                        if (kaynak.MalzemeIzlemeHareketi != null)
                            DbContext.Entry(kaynak.MalzemeIzlemeHareketi).State = EntityState.Deleted;
                    }
                }
            }
        }

        public void EkleGuncelleSil(SayimFisi fis)
        {
            // The stored graph must be loaded before the incoming one is marked; if no record has
            // fis.Id, mevcut is null and reading mevcut.Satirlar throws a NullReferenceException.
            SayimFisi mevcut = IdIleBul(fis.Id);

            DbContext.Entry(fis).State = EntityState.Modified;
            SatirlariGuncelle(mevcut.Satirlar, fis.Satirlar);
        }

        private void SatirlariGuncelle(List<SayimFisSatiri> mevcut, List<SayimFisSatiri> liste)
        {
            foreach (SayimFisSatiri satir in liste)
            {
                // Example: incoming line Ids {0, 5} against stored {5, 7} give 0 Added, 5
                // Modified, and then 7 Deleted in the step below.
                DbContext.Entry(satir).State = satir.Id == 0 ? EntityState.Added : EntityState.Modified;

                // The stored match is found by Id, so a new line passes null and none of its
                // children can be marked Deleted.
                SeriLotSatirlariniGuncelle(mevcut.FirstOrDefault(x => x.Id == satir.Id)?.SeriLotlar, satir.SeriLotlar);
                KontrolSatirlariniGuncelle(mevcut.FirstOrDefault(x => x.Id == satir.Id)?.Kontroller, satir.Kontroller);
            }

            // A stored line missing from the incoming list takes its SeriLotlar, Kontroller and
            // every Kaynak's MalzemeIzlemeHareketi down with it.
            mevcut?.Where(x => !liste.Any(y => y.Id == x.Id)).ToList().ForEach(satir =>
            {
                DbContext.Entry(satir).State = EntityState.Deleted;
                satir.SeriLotlar.ForEach(x => DbContext.Entry(x).State = EntityState.Deleted);
                satir.Kontroller.ForEach(x => DbContext.Entry(x).State = EntityState.Deleted);

                foreach (SayimFisSatiriSeriLot seriLot in satir.SeriLotlar)
                {
                    foreach (SayimFisSatiriSeriLotKaynak kaynak in seriLot.Kaynaklar)
                    {
                        if (kaynak.MalzemeIzlemeHareketi != null)
                            DbContext.Entry(kaynak.MalzemeIzlemeHareketi).State = EntityState.Deleted;
                    }
                }
            });
        }

        private void SeriLotSatirlariniGuncelle(List<SayimFisSatiriSeriLot> mevcut, List<SayimFisSatiriSeriLot> liste)
        {
            foreach (SayimFisSatiriSeriLot seriLot in liste)
            {
                DbContext.Entry(seriLot).State = seriLot.Id == 0 ? EntityState.Added : EntityState.Modified;

                // mevcut is null when the parent line is new, so mevcut2 is null and only Added or
                // Modified states follow.
                SayimFisSatiriSeriLot mevcut2 = mevcut == null ? null : mevcut.FirstOrDefault(x => x.Id == seriLot.Id);

                SeriLotSatiriMalzemeIzlemeHareketiGuncelle(mevcut2?.MalzemeIzlemeHareketi, seriLot.MalzemeIzlemeHareketi);
                SeriLotSatiriKaynakGuncelle(mevcut2?.Kaynaklar, seriLot.Kaynaklar);
            }

            mevcut?.Where(x => !liste.Any(y => y.Id == x.Id)).ToList().ForEach(seriLot =>
            {
                DbContext.Entry(seriLot).State = EntityState.Deleted;

                foreach (SayimFisSatiriSeriLotKaynak kaynak in seriLot.Kaynaklar)
                {
                    if (kaynak.MalzemeIzlemeHareketi != null)
                        DbContext.Entry(kaynak.MalzemeIzlemeHareketi).State = EntityState.Deleted;
                }
            });
        }

        /// <summary>
        /// The four cases work like this: both present with equal Id gives Modified; differing Id
        /// deletes the stored one and adds the new one; only stored gives Deleted; only new gives
        /// Added for Id 0, otherwise Modified.
        /// </summary>
        private void SeriLotSatiriMalzemeIzlemeHareketiGuncelle(MalzemeIzlemeHareketi mevcut, MalzemeIzlemeHareketi yeni)
        {
            if (mevcut != null && yeni != null)
            {
                if (mevcut.Id == yeni.Id)
                    DbContext.Entry(yeni).State = EntityState.Modified;
                else
                {
                    DbContext.Entry(mevcut).State = EntityState.Deleted;
                    DbContext.Entry(yeni).State = EntityState.Added;
                }
            }
            else if (mevcut != null)
                DbContext.Entry(mevcut).State = EntityState.Deleted;

            else if (yeni != null)
                DbContext.Entry(yeni).State = yeni.Id == 0 ? EntityState.Added : EntityState.Modified;
        }

        private void SeriLotSatiriKaynakGuncelle(List<SayimFisSatiriSeriLotKaynak> mevcut, List<SayimFisSatiriSeriLotKaynak> liste)
        {
            foreach (SayimFisSatiriSeriLotKaynak kaynak in liste)
            {
                // Each Kaynak's MalzemeIzlemeHareketi uses the Id 0 rule directly and is never
                // compared with a stored one.
                DbContext.Entry(kaynak).State = kaynak.Id == 0 ? EntityState.Added : EntityState.Modified;

                if (kaynak.MalzemeIzlemeHareketi != null)
                    DbContext.Entry(kaynak.MalzemeIzlemeHareketi).State = kaynak.MalzemeIzlemeHareketi.Id == 0 ? EntityState.Added : EntityState.Modified;
            }

            // A stored Kaynak missing from the incoming list is deleted along with its
            // MalzemeIzlemeHareketi.
            mevcut?.Where(x => !liste.Any(y => y.Id == x.Id)).ToList().ForEach(kaynak =>
            {
                DbContext.Entry(kaynak).State = EntityState.Deleted;

                if (kaynak.MalzemeIzlemeHareketi != null)
                    DbContext.Entry(kaynak.MalzemeIzlemeHareketi).State = EntityState.Deleted;
            });
        }

        /// <summary>
        /// Kontroller have no children, so only the Added, Modified and Deleted rule applies to
        /// them.
        /// </summary>
        private void KontrolSatirlariniGuncelle(List<SayimFisSatiriKontrol> mevcut, List<SayimFisSatiriKontrol> liste)
        {
            foreach (SayimFisSatiriKontrol kontrol in liste)
                DbContext.Entry(kontrol).State = kontrol.Id == 0 ? EntityState.Added : EntityState.Modified;

            mevcut?.Where(x => !liste.Any(y => y.Id == x.Id)).ToList().ForEach(kontrol =>
            {
                DbContext.Entry(kontrol).State = EntityState.Deleted;
            });
        }

    }
}
