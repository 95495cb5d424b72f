/*
 * Reads and writes MalKabulFisi graphs by setting EF change-tracker states, and nothing is written
 * until the context saves. IdIleBul loads a slip with its lines, their SeriLotlar with stock place
 * and MalzemeIzlemeHareketi, their Kontroller, and its Siparisler. Ekle marks a new graph as
 * added. EkleGuncelleSil compares an incoming graph with the stored one from IdIleBul: items with
 * Id 0 are added, others are modified, and stored lines, SeriLot rows and checks missing from the
 * incoming lists are deleted.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories;

public class MalKabulFisiDb : Repository<MalKabulFisi>
{
    public MalKabulFisiDb(SELNOTIADbContext dbContext)
        : base(dbContext)
    {
    }

    public List<MalKabulFisi> Bul(string erpVeritabani, short firmaNo, short donemNo, MalKabulFisiFiltre filtre)
    {
        var query = DbContext.MalKabulFisi
            .Where(x =>
                x.ERPVeritabani == erpVeritabani &&
                x.FirmaNo == firmaNo &&
                x.DonemNo == donemNo);

        // The filter adds its own conditions on top of the database, firm and period scope, and
        // ToList runs the query.
        return filtre.Uygula(query)
            .ToList();
    }

    public MalKabulFisi? IdIleBul(int id)
    {
        // The Satirlar.SeriLotlar path is included twice because each chain loads only one leaf:
        // first SELNOTIAStokYeri, then MalzemeIzlemeHareketi.
        var fis = DbContext.MalKabulFisi
            .Include(x => x.Satirlar)
                .ThenInclude(s => s.SeriLotlar)
                    .ThenInclude(s => s.SELNOTIAStokYeri)
            .Include(x => x.Satirlar)
                .ThenInclude(s => s.SeriLotlar)
                    .ThenInclude(s => s.MalzemeIzlemeHareketi)
            .Include(x => x.Satirlar)
                .ThenInclude(s => s.Kontroller)
            .Include(x => x.Siparisler)
            .FirstOrDefault(x => x.Id == id);

        if (fis is not null)
        {
            // Include does not order child collections, so the lines are sorted here, for example
            // a loaded order of 3,1,2 becomes 1,2,3 by SiraNo.
            fis.Satirlar = fis.Satirlar
                .OrderBy(x => x.SiraNo)
                .ToList();
        }

        return fis;
    }

    public MalKabulFisi? FisNoIleBul(string fisNo)
    {
        return DbContext.MalKabulFisi.FirstOrDefault(x => x.FisNo == fisNo);
    }

    public void Ekle(MalKabulFisi fis)
    {
        DbContext.Entry(fis).State = EntityState.Added;

        // With an empty stored list, every line, SeriLot row and check goes through the Id-based
        // add/modify path and nothing is deleted.
        SatirlariGuncelle(new List<MalKabulFisSatiri> { }, fis.Satirlar);

        foreach (var siparis in fis.Siparisler)
        {
            DbContext.Entry(siparis).State = EntityState.Added;
        }
    }

    public void Guncelle(MalKabulFisi fis)
    {
        DbContext.Entry(fis).State = EntityState.Modified;
    }

    public void Sil(MalKabulFisi fis)
    {
        DbContext.Entry(fis).State = EntityState.Deleted;
    }

    public void EkleGuncelleSil(MalKabulFisi fis)
    {
        // The stored copy is needed to find children that were removed. A missing slip throws
        // before any state is set.
        var mevcut = IdIleBul(fis.Id)
            ?? throw new InvalidOperationException($"Mal kabul fişi bulunamadı. Id: {fis.Id}");

        DbContext.Entry(fis).State = EntityState.Modified;

        SatirlariGuncelle(mevcut.Satirlar, fis.Satirlar);

        // Only orders with Id 0 are marked Added, and other orders keep whatever state the context
        // already gives them.
        foreach (var siparis in fis.Siparisler.Where(x => x.Id == 0))
        {
            DbContext.Entry(siparis).State = EntityState.Added;
        }
    }

    private void SatirlariGuncelle(List<MalKabulFisSatiri> mevcut, List<MalKabulFisSatiri> liste)
    {
        foreach (var satir in liste)
        {
            // Id 0 marks a row not yet stored.
            DbContext.Entry(satir).State = satir.Id == 0 ? EntityState.Added : EntityState.Modified;

            // The stored line with the same Id supplies the old child lists. For a new line this
            // is null, so none of its children are deleted.
            SeriLotSatirlariniGuncelle(mevcut.FirstOrDefault(x => x.Id == satir.Id)?.SeriLotlar, satir.SeriLotlar);
            KontrolSatirlariniGuncelle(mevcut.FirstOrDefault(x => x.Id == satir.Id)?.Kontroller, satir.Kontroller);
        }

        mevcut?.Where(x => !liste.Any(y => y.Id == x.Id)).ToList().ForEach(satir =>
        {
            DbContext.Entry(satir).State = EntityState.Deleted;
            satir.SeriLotlar.ForEach(x => DbContext.Entry(x).State = EntityState.Deleted);
        });
    }

    private void SeriLotSatirlariniGuncelle(List<MalKabulFisSatiriSeriLot>? mevcut, List<MalKabulFisSatiriSeriLot> liste)
    {
        foreach (var entity in liste)
        {
            DbContext.Entry(entity).State = entity.Id == 0 ? EntityState.Added : EntityState.Modified;

            // If a row has no MalzemeIzlemeHareketi, the method throws and stops, but states
            // already set on earlier rows stay set.
            if (entity.MalzemeIzlemeHareketi is null)
            {
                throw new InvalidOperationException("Malzeme izleme bilgisi bulunamadı. Seri/Lot Kodu: " + entity.SeriLotKodu);
            }

            // The movement follows the same Id rule as its row.
            if (entity.MalzemeIzlemeHareketi.Id == 0)
                DbContext.Entry(entity.MalzemeIzlemeHareketi!).State = EntityState.Added;
            else
                DbContext.Entry(entity.MalzemeIzlemeHareketi!).State = EntityState.Modified;
        }

        // Stored SeriLot rows whose Id is absent from the incoming list are deleted.
        mevcut?.Where(x => !liste.Any(y => y.Id == x.Id)).ToList().ForEach(seriLot =>
        {
            DbContext.Entry(seriLot).State = EntityState.Deleted;
        });
    }

    private void KontrolSatirlariniGuncelle(List<MalKabulFisSatiriKontrol>? mevcut, List<MalKabulFisSatiriKontrol> liste)
    {
        foreach (var kontrol in liste)
        {
            DbContext.Entry(kontrol).State = kontrol.Id == 0 ? EntityState.Added : EntityState.Modified;
        }

        // Stored checks whose Id is absent from the incoming list are deleted.
        mevcut?.Where(x => !liste.Any(y => y.Id == x.Id)).ToList().ForEach(kontrol =>
        {
            DbContext.Entry(kontrol).State = EntityState.Deleted;
        });
    }
}
