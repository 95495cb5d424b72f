/*
 * Reads and writes DepoTransferFisi records through the EF Core context. On insert or full update
 * it walks the slip's Satirlar tree and sets each entity's tracking state: Id 0 becomes Added, any
 * other Id becomes Modified, and children found in the stored copy but missing from the incoming
 * graph become Deleted. IdIleBul loads the full graph that EkleGuncelleSil uses as the baseline
 * for that comparison. No method here calls SaveChanges, so the states take effect only when the
 * context is saved.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using Microsoft.EntityFrameworkCore;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories;

public class DepoTransferFisiDb : Repository<DepoTransferFisi>
{
    public DepoTransferFisiDb(SELNOTIADbContext dbContext) : base(dbContext)
    {

    }

    /// <summary>
    /// The ERPVeritabani, FirmaNo and DonemNo scope is applied first. That query is passed to
    /// filtre.Uygula, and whatever it returns is what ToList runs.
    /// </summary>
    public List<DepoTransferFisi> Bul(string erpVeritabani, short firmaNo, short donemNo, DepoTransferFisiFiltre filtre)
    {
        IQueryable<DepoTransferFisi> sorgu = DbContext.DepoTransferFisi
            .Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.DonemNo == donemNo);

        return filtre.Uygula(sorgu).ToList();
    }

    /// <summary>
    /// Every nested collection that the save helpers compare against is loaded here. Satirlar and
    /// SeriLotlar are repeated because each ThenInclude chain can end at only one navigation.
    /// Returns null when no slip has this Id.
    /// </summary>
    public DepoTransferFisi? IdIleBul(int id)
    {
        DepoTransferFisi? fis = DbContext.DepoTransferFisi
            .Include(x => x.Satirlar)
                .ThenInclude(x => x.SeriLotlar)
                    .ThenInclude(x => x.MalzemeIzlemeHareketleri)
            .Include(x => x.Satirlar)
                .ThenInclude(x => x.SeriLotlar)
                    .ThenInclude(x => x.SELNOTIACikisStokYeri)
            .Include(x => x.Satirlar)
                .ThenInclude(x => x.SeriLotlar)
                    .ThenInclude(x => x.SELNOTIAGirisStokYeri)
            .Include(x => x.Satirlar)
                .ThenInclude(x => x.SeriLotlar)
                    .ThenInclude(x => x.CikisKoli)
            .Include(x => x.Satirlar)
                .ThenInclude(x => x.SeriLotlar)
                    .ThenInclude(x => x.CikisPalet)
            .Include(x => x.Satirlar)
                .ThenInclude(x => x.SeriLotlar)
                    .ThenInclude(x => x.GirisKoli)
            .Include(x => x.Satirlar)
                .ThenInclude(x => x.SeriLotlar)
                    .ThenInclude(x => x.GirisPalet)
            .Include(x => x.Satirlar)
                .ThenInclude(x => x.Kontroller)
            .Include(x => x.Satirlar)
                .ThenInclude(x => x.UretimSarflar)
            .Include(x => x.Koliler)
            .Include(x => x.Paletler)
            .FirstOrDefault(x => x.Id == id);

        if (fis != null)
        {
            // Lines are sorted in memory after loading, and the new list replaces the entity's
            // collection. For example, SiraNo 3, 1, 2 comes back as 1, 2, 3.
            fis.Satirlar = fis.Satirlar.OrderBy(x => x.SiraNo).ToList();
        }

        return fis;
    }

    /// <summary>
    /// Uses no Include, so the navigation collections of the returned slip are not loaded by this
    /// query.
    /// </summary>
    public DepoTransferFisi? MalCikisFisIdIleBul(int id)
    {
        return DbContext.DepoTransferFisi.FirstOrDefault(x => x.MalCikisFisiId == id);
    }

    /// <summary>
    /// Ordering by Id keeps the result order the same across calls.
    /// </summary>
    public List<DepoTransferFisi> SevkiyatPlaniFisiIdIleBul(int sevkiyatPlaniFisiId)
    {
        return DbContext.DepoTransferFisi
            .Where(x => x.SevkiyatPlaniFisiId == sevkiyatPlaniFisiId)
            .OrderBy(x => x.Id)
            .ToList();
    }

    public DepoTransferFisi? FisNoIleBul(string fisNo)
    {
        // No ordering is applied, so if several slips share a FisNo, which one is returned is not
        // fixed.
        return DbContext.DepoTransferFisi.FirstOrDefault(x => x.FisNo == fisNo);
    }

    public void Ekle(DepoTransferFisi fis)
    {
        // Setting the state through Entry covers only the root entity, which is why the helpers
        // below visit every child explicitly.
        DbContext.Entry(fis).State = EntityState.Added;

        // An empty baseline means no line can be missing from it, so the deletion pass finds
        // nothing, and every line is marked Added or Modified by its Id.
        SatirlariGuncelle(new List<DepoTransferFisSatiri>(), fis.Satirlar);
        // Koliler and Paletler are marked Modified even on insert, so they must already exist in
        // the database. The helper only points them at this slip.
        KoliPaletleriGuncelle(fis);
    }

    public void Guncelle(DepoTransferFisi fis)
    {
        // Only the root is marked here; the states of lines and other children are left as they
        // are.
        DbContext.Entry(fis).State = EntityState.Modified;
        // Marking the entity Modified flags every property, so this one is excluded to keep the
        // stored SevkiyatPlaniFisiId whatever the incoming object holds.
        DbContext.Entry(fis).Property(x => x.SevkiyatPlaniFisiId).IsModified = false;
    }

    public void Sil(DepoTransferFisi fis)
    {
        // Only the root is marked; child collections are not visited.
        DbContext.Entry(fis).State = EntityState.Deleted;
    }

    public void EkleGuncelleSil(DepoTransferFisi fis)
    {
        // The stored graph, with all its nested collections, is the baseline used to decide which
        // children were removed.
        DepoTransferFisi? mevcut = IdIleBul(fis.Id);

        if (mevcut == null)
        {
            throw new InvalidOperationException($"Depo transfer fişi bulunamadı. Id: {fis.Id}");
        }

        DbContext.Entry(fis).State = EntityState.Modified;
        DbContext.Entry(fis).Property(x => x.SevkiyatPlaniFisiId).IsModified = false;

        SatirlariGuncelle(mevcut.Satirlar, fis.Satirlar);
        KoliPaletleriGuncelle(fis);
    }

    #region Yardimci
    private void KoliPaletleriGuncelle(DepoTransferFisi fis)
    {
        foreach (Koli koli in fis.Koliler)
        {
            koli.DepoTransferFisi = fis;
            DbContext.Entry(koli).State = EntityState.Modified;
        }

        foreach (Palet palet in fis.Paletler)
        {
            palet.DepoTransferFisi = fis;
            DbContext.Entry(palet).State = EntityState.Modified;
        }
    }

    private void SatirlariGuncelle(List<DepoTransferFisSatiri> mevcut, List<DepoTransferFisSatiri> liste)
    {
        foreach (DepoTransferFisSatiri satir in liste)
        {
            // An Id of 0 marks a line that has not been saved yet.
            DbContext.Entry(satir).State = satir.Id == 0 ? EntityState.Added : EntityState.Modified;

            // A new line has no stored match, so the helpers get null and skip their deletion
            // pass.
            DepoTransferFisSatiri? mevcutSatir = mevcut.FirstOrDefault(x => x.Id == satir.Id);

            SeriLotSatirlariniGuncelle(mevcutSatir?.SeriLotlar, satir.SeriLotlar);
            KontrolSatirlariniGuncelle(mevcutSatir?.Kontroller, satir.Kontroller);
            UretimSarfSatirlariniGuncelle(mevcutSatir?.UretimSarflar, satir.UretimSarflar);
        }

        if (mevcut != null)
        {
            mevcut.Where(x => !liste.Any(y => y.Id == x.Id))
                  .ToList()
                  .ForEach(satir =>
                  {
                      DbContext.Entry(satir).State = EntityState.Deleted;
                      satir.SeriLotlar.ForEach(x => DbContext.Entry(x).State = EntityState.Deleted);
                  });
        }
    }

    private void SeriLotSatirlariniGuncelle(List<DepoTransferiFisSatiriSeriLot>? mevcut, List<DepoTransferiFisSatiriSeriLot> liste)
    {
        foreach (DepoTransferiFisSatiriSeriLot seriLot in liste)
        {
            DbContext.Entry(seriLot).State = seriLot.Id == 0 ? EntityState.Added : EntityState.Modified;

            // Each seri/lot must carry exactly one Cikis and exactly one Giris movement; zero or
            // two of either throws. Entities handled before the throw keep the states already set
            // on them.
            if (seriLot.MalzemeIzlemeHareketleri.Count(x => x.Tur == MalzemeIzlemeHareketiTuru.Cikis) != 1)
            {
                throw new InvalidOperationException($"Çıkış malzeme hareketi bilgisi bulunamadı. Seri/Lot Kodu: {seriLot.SeriLotKodu}");
            }

            if (seriLot.MalzemeIzlemeHareketleri.Count(x => x.Tur == MalzemeIzlemeHareketiTuru.Giris) != 1)
            {
                throw new InvalidOperationException($"Giriş malzeme hareketi bilgisi bulunamadı. Seri/Lot Kodu: {seriLot.SeriLotKodu}");
            }

            // The count checks above ensure that First finds exactly one match for each type.
            MalzemeIzlemeHareketi cikisHareket = seriLot.MalzemeIzlemeHareketleri.First(x => x.Tur == MalzemeIzlemeHareketiTuru.Cikis);
            MalzemeIzlemeHareketi girisHareket = seriLot.MalzemeIzlemeHareketleri.First(x => x.Tur == MalzemeIzlemeHareketiTuru.Giris);

            // Movements of any other Tur in the collection are not given a state here.
            DbContext.Entry(cikisHareket).State = cikisHareket.Id == 0 ? EntityState.Added : EntityState.Modified;
            DbContext.Entry(girisHareket).State = girisHareket.Id == 0 ? EntityState.Added : EntityState.Modified;
        }

        if (mevcut != null)
        {
            // Stored seri/lots missing from the incoming list by Id are deleted.
            mevcut.Where(x => !liste.Any(y => y.Id == x.Id))
                  .ToList()
                  .ForEach(seriLot => DbContext.Entry(seriLot).State = EntityState.Deleted);
        }
    }

    /// <summary>
    /// Follows the same add, modify or delete rule as the seri/lot helper, but without the movement
    /// checks.
    /// </summary>
    private void KontrolSatirlariniGuncelle(List<DepoTransferFisSatiriKontrol>? mevcut, List<DepoTransferFisSatiriKontrol> liste)
    {
        foreach (DepoTransferFisSatiriKontrol kontrol in liste)
        {
            DbContext.Entry(kontrol).State = kontrol.Id == 0 ? EntityState.Added : EntityState.Modified;
        }

        if (mevcut != null)
        {
            mevcut.Where(x => !liste.Any(y => y.Id == x.Id))
                  .ToList()
                  .ForEach(kontrol => DbContext.Entry(kontrol).State = EntityState.Deleted);
        }
    }

    /// <summary>
    /// Same rule for production consumption rows: Id 0 is added, others are modified, and stored
    /// rows missing from the incoming list are deleted.
    /// </summary>
    private void UretimSarfSatirlariniGuncelle(List<DepoTransferFisSatiriUretimSarf>? mevcut, List<DepoTransferFisSatiriUretimSarf> liste)
    {
        foreach (DepoTransferFisSatiriUretimSarf sarf in liste)
        {
            DbContext.Entry(sarf).State = sarf.Id == 0 ? EntityState.Added : EntityState.Modified;
        }

        if (mevcut != null)
        {
            mevcut.Where(x => !liste.Any(y => y.Id == x.Id))
                  .ToList()
                  .ForEach(sarf => DbContext.Entry(sarf).State = EntityState.Deleted);
        }
    }
    #endregion
}
