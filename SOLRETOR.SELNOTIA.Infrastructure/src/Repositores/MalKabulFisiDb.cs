/*
 * Reads and stages changes for goods-receipt slips (MalKabulFisi) and their lines, serial/lot
 * rows, control rows, tracking movements and orders through the EF Core context inherited from
 * Repository. The read methods filter by ERP database, company and period, by Id or by FisNo, or
 * total up remaining stock per serial/lot. The write methods only set entity states; nothing is
 * stored until the context is saved. EkleGuncelleSil loads the stored graph through IdIleBul, then
 * SatirlariGuncelle compares it by Id with the incoming graph and passes each line's children to
 * SeriLotSatirlariniGuncelle and KontrolSatirlariniGuncelle.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositores
{
    public class MalKabulFisiDb : Repository<MalKabulFisi>
    {
        public MalKabulFisiDb(SELNOTIADbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// The ERP database, company and period conditions are applied first, and filtre.Uygula
        /// then adds its own conditions to the query. The query runs only at ToList. A null filtre
        /// throws NullReferenceException.
        /// </summary>
        public List<MalKabulFisi> Bul(string erpVeritabani, short firmaNo, short donemNo, MalKabulFisiFiltre filtre)
        {
            var listeQuery = DbContext.MalKabulFisi
                .Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.DonemNo == donemNo);

            listeQuery = filtre.Uygula(listeQuery);

            var liste = listeQuery.ToList();

            return liste;
        }

        public MalKabulFisi IdIleBul(int id)
        {
            // Each Include chain loads one path, so Satirlar and SeriLotlar are repeated to load
            // both the tracking movement and the SELNOTIA stock location of each serial/lot row.
            var query = DbContext.MalKabulFisi
                .Include(x => x.Satirlar)
                    .ThenInclude(s => s.SeriLotlar)
                        .ThenInclude(s => s.MalzemeIzlemeHareketi)
                .Include(x => x.Satirlar)
                    .ThenInclude(s => s.SeriLotlar)
                        .ThenInclude(s => s.SELNOTIAStokYeri)

                .Include(x => x.Satirlar)
                    .ThenInclude(s => s.Kontroller)

                .Include(x => x.Siparisler)
                .Where(x => x.Id == id);

            var fis = query.FirstOrDefault();
            // The result is null when no slip has the Id. Include does not order the loaded lines,
            // so they are sorted by SiraNo in memory into a new list.
            if (fis != null)
            {
                fis.Satirlar = fis.Satirlar
                    .OrderBy(x => x.SiraNo)
                    .ToList();
            }

            return fis;
        }

        public MalKabulFisi FisNoIleBul(string fisNo)
        {
            // Returns null when nothing matches. With duplicate FisNo values, which row is
            // returned is not set, because there is no ordering.
            var fis = DbContext.MalKabulFisi.Where(x => x.FisNo == fisNo).FirstOrDefault();

            return fis;
        }

        /// <summary>
        /// Returns the remaining quantity per warehouse, tracking number, serial/lot and SELNOTIA stock
        /// location for one material, converted into the target unit.
        /// </summary>
        public List<MalzemeSeriLotStokYeriIzlemeNumarasiToplamlari> MalzemeAmbarStokYeriIzlemeNumarasiToplamlariniBul(int malzemeId, short ambarNo,
             double hedefBirimCarpan1, double hedefBirimCarpan2)
        {
            // Rows of the material in the warehouse are grouped by warehouse, tracking number,
            // serial/lot and stock location. Min picks one value for each non-key column.
            // KalanMiktar is the sum of type 1 movements minus the sum of type 2 movements for the
            // same key, each scaled by carpan1/carpan2. For example, AnaBirimMiktari 12 with
            // factors 1 and 12 gives 1. When carpan2 is 0, every movement counts as 0. `?? 0`
            // covers keys that have no movements. Only positive remainders are kept, and only
            // those with a non-empty tracking number or a positive stock location id.
            var liste = DbContext
                .MalKabulFisSatiriSeriLot
                .Where(x => x.MalzemeId == malzemeId && x.MalKabulFisSatiri.AmbarNo == ambarNo)
                .GroupBy(x => new
                {
                    x.MalKabulFisSatiri.AmbarNo,
                    x.GirisIzlemeNumarasi,
                    x.SeriLotId,
                    x.SELNOTIAStokYeriId,
                    SELNOTIAStokYeriKodu = x.SELNOTIAStokYeri.Kod
                })
                .Select(grp => new MalzemeSeriLotStokYeriIzlemeNumarasiToplamlari
                {
                    IzlemeNumarasi = grp.Key.GirisIzlemeNumarasi,
                    SeriLotId = grp.Key.SeriLotId,
                    SELNOTIAStokYeriId = grp.Key.SELNOTIAStokYeriId,
                    SeriLotKodu = grp.Min(x => x.SeriLotKodu),
                    ERPStokYeriId = grp.Min(x => x.ERPStokYeriId),
                    ERPStokYeriKodu = grp.Min(x => x.ERPStokYeriKodu),
                    SELNOTIAStokYeriKodu = grp.Key.SELNOTIAStokYeriKodu,

                    GirisStokFisSatiriId = grp.Min(x => x.GirisStokFisSatiriId),
                    GirisSeriLotHareketiId = grp.Min(x => x.GirisSeriLotHareketiId),
                    SeriLotTuru = grp.Min(x => x.SeriLotTuru),
                    AmbarNo = grp.Key.AmbarNo,

                    KalanMiktar = (DbContext.MalzemeIzlemeHareketi.Where(y => (int)y.Tur == 1
                        && y.MalzemeId == malzemeId && y.AmbarNo == grp.Key.AmbarNo
                        && y.SeriLotId == grp.Key.SeriLotId && y.SELNOTIAStokYeriId == grp.Key.SELNOTIAStokYeriId
                        && y.IzlemeNumarasi == grp.Key.GirisIzlemeNumarasi)
                        .Select(y => (double?)(hedefBirimCarpan2 != 0 ? y.AnaBirimMiktari * hedefBirimCarpan1 / hedefBirimCarpan2 : 0))
                        .Sum() ?? 0)
                    - (DbContext.MalzemeIzlemeHareketi.Where(y => (int)y.Tur == 2
                        && y.MalzemeId == malzemeId && y.AmbarNo == grp.Key.AmbarNo
                        && y.SeriLotId == grp.Key.SeriLotId && y.SELNOTIAStokYeriId == grp.Key.SELNOTIAStokYeriId
                        && y.IzlemeNumarasi == grp.Key.GirisIzlemeNumarasi)
                        .Select(y => (double?)(hedefBirimCarpan2 != 0 ? y.AnaBirimMiktari * hedefBirimCarpan1 / hedefBirimCarpan2 : 0))
                        .Sum() ?? 0)
                })
                .Where(x => x.KalanMiktar > 0 && (x.IzlemeNumarasi != "" || x.SELNOTIAStokYeriId > 0))
                .ToList();


            return liste;
        }

        public void Ekle(MalKabulFisi fis)
        {
            // Setting State on an entry changes only that entity, so the lines, their children and
            // the orders each get their state set explicitly below.
            DbContext.Entry(fis).State = EntityState.Added;

            // An empty current list means lines are classified only by Id, and no line is marked
            // deleted.
            SatirlariGuncelle(new List<MalKabulFisSatiri>(), fis.Satirlar);

            // Every order is marked Added, whatever its Id.
            foreach(var item in fis.Siparisler)
            {
                DbContext.Entry(item).State = EntityState.Added;
            }            
        }

        public void Guncelle(MalKabulFisi fis)
        {
            // Only the header is marked; its lines and orders keep whatever state they had.
            DbContext.Entry(fis).State = EntityState.Modified;
        }

        public void Sil(MalKabulFisi fis)
        {
            DbContext.Entry(fis).State = EntityState.Deleted;
        }

        public void EkleGuncelleSil(MalKabulFisi fis)
        {
            // The slip must already exist. If it does not, mevcutFis is null and reading Satirlar
            // throws.
            var mevcutFis = IdIleBul(fis.Id);

            DbContext.Entry(fis).State = EntityState.Modified;

            SatirlariGuncelle(mevcutFis.Satirlar, fis.Satirlar);

            // Only orders with Id 0 are added. Existing orders are neither updated nor deleted
            // here.
            foreach (var item in fis.Siparisler.Where(x => x.Id == 0))
            {
                DbContext.Entry(item).State = EntityState.Added;
            }
        }


        /// <summary>
        /// Lines are matched by Id. For example, stored lines {1,2} and incoming lines {1,0} give:
        /// 1 Modified, the new line Added, 2 Deleted.
        /// </summary>
        private void SatirlariGuncelle(List<MalKabulFisSatiri> mevcut, List<MalKabulFisSatiri> liste)
        {
            foreach (var satir in liste)
            {
                DbContext.Entry(satir).State = satir.Id == 0
                    ? EntityState.Added
                    : EntityState.Modified;

                // A new line finds no stored match, so its children receive a null current list,
                // and none of their rows are marked deleted.
                SeriLotSatirlariniGuncelle(mevcut.FirstOrDefault(x => x.Id == satir.Id)?.SeriLotlar, satir.SeriLotlar);                
                KontrolSatirlariniGuncelle(mevcut.FirstOrDefault(x => x.Id == satir.Id)?.Kontroller, satir.Kontroller);
            }

            mevcut?
                .Where(x => !liste.Any(y => y.Id == x.Id))
                .ToList()
                .ForEach(satir =>
                {
                    DbContext.Entry(satir).State = EntityState.Deleted;
                    // The serial/lot rows of a removed line are deleted with it. Its control rows
                    // and tracking movements are not marked here.
                    satir.SeriLotlar.ForEach(x => DbContext.Entry(x).State = EntityState.Deleted);
                });
        }

        /// <summary>
        /// Same Id comparison as for lines. A row without a tracking movement throws
        /// InvalidOperationException. Rows handled before that row keep their new states in the
        /// context.
        /// </summary>
        private void SeriLotSatirlariniGuncelle(List<MalKabulFisSatiriSeriLot> mevcut, List<MalKabulFisSatiriSeriLot> liste)
        {
            foreach (var item in liste)
            {
                DbContext.Entry(item).State = item.Id == 0
                    ? EntityState.Added
                    : EntityState.Modified;

                if (item.MalzemeIzlemeHareketi == null)
                {
                    throw new InvalidOperationException("Malzeme izleme bilgisi bulunamadı. Seri/Lot Kodu: " + item.SeriLotKodu);
                }
                
                if (item.MalzemeIzlemeHareketi.Id == 0)
                {
                    DbContext.Entry(item.MalzemeIzlemeHareketi).State = EntityState.Added;
                }
                else
                {
                    DbContext.Entry(item.MalzemeIzlemeHareketi).State = EntityState.Modified;
                }
                
            }

            // Removed serial/lot rows are deleted, but their tracking movements are left as they
            // are.
            mevcut?
                .Where(x => !liste.Any(y => y.Id == x.Id))
                .ToList()
                .ForEach(seriLot => DbContext.Entry(seriLot).State = EntityState.Deleted);
        }

        /// <summary>
        /// Control rows use the same Id comparison and have no children of their own.
        /// </summary>
        private void KontrolSatirlariniGuncelle(List<MalKabulFisSatiriKontrol> mevcut, List<MalKabulFisSatiriKontrol> liste)
        {
            foreach (var item in liste)
            {
                DbContext.Entry(item).State = item.Id == 0
                    ? EntityState.Added
                    : EntityState.Modified;
            }

            mevcut?
                .Where(x => !liste.Any(y => y.Id == x.Id))
                .ToList()
                .ForEach(kontrol => DbContext.Entry(kontrol).State = EntityState.Deleted);
        }
    }
}
