/*
 * Reads and changes stock location (StokYeri) records through the EF Core context inherited from
 * Repository, mostly scoped by ERP database name and company number. The list and single-record
 * reads eager-load the features and the section with its parent section, and the list reads order
 * by warehouse number, then sequence number. StokYeriToplamMiktarlariniBul builds one query that
 * projects each location together with its summed entry and exit movements, converted by a unit
 * multiplier ratio. The write methods only set entity states on the change tracker and call no
 * save in this class, so the caller must save afterwards.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Filters;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.ApplicationCore.Views;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using System.Linq.Expressions;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories;

public class StokYeriDb : Repository<StokYeri>
{
    public StokYeriDb(SELNOTIADbContext dbContext) : base(dbContext)
    {
    }

    public List<StokYeri> Listele(string erpVeritabani, short firmaNo)
    {
        return DbContext.StokYeri
            .Include(x => x.Ozellikler)
            .Include(x => x.Bolum).ThenInclude(x => x.UstBolum)
            .Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo)
            .OrderBy(x => x.AmbarNo).ThenBy(x => x.SiraNo)
            .ToList();
    }

    /// <summary>
    /// The filter's Uygula gets the query already scoped to the ERP database and company and
    /// already ordered, and whatever it returns is materialized as is.
    /// </summary>
    public List<StokYeri> Bul(string erpVeritabani, short firmaNo, StokYeriFiltre filtre)
    {
        IQueryable<StokYeri> query = DbContext.StokYeri
            .Include(x => x.Ozellikler)
            .Include(x => x.Bolum).ThenInclude(x => x.UstBolum)
            .Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo)
            .OrderBy(x => x.AmbarNo).ThenBy(x => x.SiraNo);

        query = filtre.Uygula(query);

        return query.ToList();
    }

    /// <summary>
    /// Not scoped by ERP database or company; returns null when no row has this Id.
    /// </summary>
    public StokYeri? IdIleBul(int id)
    {
        return DbContext.StokYeri
            .Include(s => s.Ozellikler)
            .Include(x => x.Bolum).ThenInclude(x => x.UstBolum)
            .FirstOrDefault(x => x.Id == id);
    }

    /// <summary>
    /// Matches only active locations and loads no features or section, so those navigations stay
    /// unloaded on the result.
    /// </summary>
    public StokYeri? KodVeAmbarNoIleBul(string erpVeritabani, short firmaNo, string kod, short ambarNo)
    {
        return DbContext.StokYeri
            .FirstOrDefault(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo && x.AmbarNo == ambarNo && x.Kod == kod && x.Aktif);
    }

    /// <summary>
    /// An empty id list yields an empty result, since Contains matches nothing.
    /// </summary>
    public List<StokYeri> IdlerIleBul(List<int> idler)
    {
        return DbContext.StokYeri
            .Include(s => s.Ozellikler)
            .Include(x => x.Bolum).ThenInclude(x => x.UstBolum)
            .Where(x => idler.Contains(x.Id))
            .OrderBy(x => x.AmbarNo).ThenBy(x => x.SiraNo)
            .ToList();
    }

    /// <summary>
    /// Returns one row per matching location, including locations with no movements, whose three
    /// totals come out as 0.
    /// </summary>
    public List<StokYeriToplamMiktar> StokYeriToplamMiktarlariniBul(string erpVeritabani, short firmaNo, short donemNo, int malzemeId, double hedefBirimCarpan1, double hedefBirimCarpan2, short? ambarNo, bool? aktif, int? seriLotId = null, string? izlemeNumarasi = null, IReadOnlyCollection<int>? haricMalCikisFisiIdleri = null)
    {
        // An empty tracking number is treated the same as null, meaning no tracking number filter.
        if (string.IsNullOrEmpty(izlemeNumarasi))
            izlemeNumarasi = null;

        // Both multipliers must be non-zero: the second one is a divisor, and a zero first one
        // would silently turn every total into 0. For example, a base-unit quantity of 12 with
        // multipliers 1 and 6 becomes 12 * 1 / 6 = 2.
        if (hedefBirimCarpan1 == 0 || hedefBirimCarpan2 == 0)
            throw new InvalidOperationException($"Malzeme birim çarpanının değeri 0 olduğu için stok yeri toplam miktarları hesaplanamaz. Malzeme Id: {malzemeId}");

        IQueryable<StokYeri> query = DbContext.StokYeri
            .Include(x => x.Ozellikler)
            .Include(x => x.Bolum).ThenInclude(x => x.UstBolum)
            .Where(x => x.ERPVeritabani == erpVeritabani && x.FirmaNo == firmaNo)
            .OrderBy(x => x.AmbarNo).ThenBy(x => x.SiraNo);

        // query alt sorgu-largimiz  SELECT * FROM StokYeri WHERE ...
        // StokYeriToplamMiktar.ToplamMiktar alaninin querydeki karsiligidir ToplamMiktar
        // ToplamMiktar, toplam giris ve toplam cikis miktarlarinin farkidir. 

        if (ambarNo != null)
            query = query.Where(x => x.AmbarNo == ambarNo);

        // A null value keeps both active and inactive locations.
        if (aktif != null)
            query = query.Where(x => x.Aktif == aktif);

        // Stays an unexecuted IQueryable; the projection below embeds it as correlated subqueries,
        // so the movement filters added next apply to all three totals.
        IQueryable<MalzemeIzlemeHareketi> hareketler = DbContext.MalzemeIzlemeHareketi
            .Where(x => x.DonemNo == donemNo && x.MalzemeId == malzemeId
                        && (x.Tur == MalzemeIzlemeHareketiTuru.Giris || x.Tur == MalzemeIzlemeHareketiTuru.Cikis)
                        );


        if (seriLotId != null)
            hareketler = hareketler.Where(x => x.SeriLotId == seriLotId);

        if (izlemeNumarasi != null)
            hareketler = hareketler.Where(x => x.IzlemeNumarasi == izlemeNumarasi);

        // A null or empty collection skips this filter. Otherwise the filter drops movements tied
        // to the listed goods-issue slips and keeps movements that have no goods-issue line at
        // all.
        if (haricMalCikisFisiIdleri?.Count > 0)
            hareketler = hareketler.Where(x =>
                x.MalCikisFisSatiriSeriLotId == null
                || !(haricMalCikisFisiIdleri.Contains(x.MalCikisFisSatiriSeriLot!.MalCikisFisSatiri!.FisId)));

        // Each Sum is cast to double? because SQL returns null for an empty set, and ?? 0 turns
        // that into 0. For example, entries of 10 and exits of 4 at a location give
        // ToplamGirisMiktari 10, ToplamCikisMiktari 4 and ToplamMiktar 6, with exits counted as
        // negative quantities.
        return query
            .Select(stokYeri => new StokYeriToplamMiktar
            {
                Id = stokYeri.Id,
                BolumId = stokYeri.BolumId,

                StokYeriERPId = stokYeri.StokYeriERPId,
                SiraNo = stokYeri.SiraNo,
                Kod = stokYeri.Kod,
                StokYeriERPKod = stokYeri.StokYeriERPKod,
                Aciklama = stokYeri.Aciklama,
                StokYeriERPAciklama = stokYeri.StokYeriERPAciklama,
                AmbarNo = stokYeri.AmbarNo,
                AmbarAdi = stokYeri.AmbarAdi,
                Enlem = stokYeri.Enlem,
                Boylam = stokYeri.Boylam,
                Ozellikler = stokYeri.Ozellikler,
                Bolum = stokYeri.Bolum,

                // stok yerine malzemeden birim cevrimi yapip giriyoruz, cunku cevrim olmadan toplama yapmak hata gibi gelse de toplam miktari değiştirmiyor.

                // ToplamGirisMiktari > toplam giris miktari 
                ToplamGirisMiktari = hareketler
            .Where(x => x.SELNOTIAStokYeriId == stokYeri.Id // stok yeri filtresi
                        && x.Tur == MalzemeIzlemeHareketiTuru.Giris
                       )
            .Sum(x => (double?)x.AnaBirimMiktari * hedefBirimCarpan1 / hedefBirimCarpan2) ?? 0,

                // ToplamCikisMiktari > toplam cikis miktari
                ToplamCikisMiktari = hareketler
            .Where(x => x.SELNOTIAStokYeriId == stokYeri.Id  // stok yeri filtresi
                        && x.Tur == MalzemeIzlemeHareketiTuru.Cikis
                        )
            .Sum(x => (double?)x.AnaBirimMiktari * hedefBirimCarpan1 / hedefBirimCarpan2) ?? 0,

                // ToplamMiktar > toplam giris miktari - toplam cikis miktari
                ToplamMiktar = hareketler
                    .Where(x => x.SELNOTIAStokYeriId == stokYeri.Id  // stok yeri filtresi
                    && (x.Tur == MalzemeIzlemeHareketiTuru.Giris || x.Tur == MalzemeIzlemeHareketiTuru.Cikis)
                    )
                    .Sum(x => (double?)(x.Tur == MalzemeIzlemeHareketiTuru.Giris
                            ? x.AnaBirimMiktari
                            : (-x.AnaBirimMiktari))
                        * hedefBirimCarpan1 / hedefBirimCarpan2) ?? 0
                                        // https://stackoverflow.com/questions/7911732/c-sharp-nullable-double-sum-linq
                                        // EF sonuç kümesi boşsa null döndürür.
                                        // Bu SO soruda cevaplandığı üzere null değilse değeri veriyoruz, null ise 0 döndürüyoruz.
            }).ToList();
    }

    /// <summary>
    /// Marks the location and each of its features as Added; Ozellikler must not be null.
    /// </summary>
    public void Ekle(StokYeri stokYeri)
    {
        DbContext.Entry(stokYeri).State = EntityState.Added;
        stokYeri.Ozellikler.ForEach(x => DbContext.Entry(x).State = EntityState.Added);
    }

    /// <summary>
    /// The stored copy is loaded first so that features that have since been removed can be found.
    /// A location whose Id does not exist throws instead of being inserted.
    /// </summary>
    public void Guncelle(StokYeri stokYeri)
    {
        StokYeri? mevcut = IdIleBul(stokYeri.Id);
        if (mevcut is null)
            throw new InvalidOperationException($"Stok yeri bulunamadı. Id: {stokYeri.Id}");

        DbContext.Entry(stokYeri).State = EntityState.Modified;

        OzellikleriGuncelle(mevcut.Ozellikler, stokYeri.Ozellikler);
    }

    /// <summary>
    /// Incoming features with Id 0 are added and all others are marked modified. Stored features
    /// whose Id is absent from the incoming list are deleted. For example, stored ids {1,2} and
    /// incoming ids {1,0} give 1 modified, a new one added and 2 deleted.
    /// </summary>
    private void OzellikleriGuncelle(List<StokYeriOzellik> mevcut, List<StokYeriOzellik> ozellikler)
    {
        foreach (StokYeriOzellik ozellik in ozellikler)
            DbContext.Entry(ozellik).State = ozellik.Id == 0 ? EntityState.Added : EntityState.Modified;

        if (mevcut != null)
            mevcut.Where(x => !ozellikler.Any(y => y.Id == x.Id)).ToList().ForEach(satir => DbContext.Entry(satir).State = EntityState.Deleted);
    }

    /// <summary>
    /// Does not check for references; StokYeriSilinebilirMi answers that separately.
    /// </summary>
    public void Sil(StokYeri stokYeri)
    {
        DbContext.Entry(stokYeri).State = EntityState.Deleted;
    }

    /// <summary>
    /// Returns false as soon as a warehouse transfer (as either entry or exit location), goods
    /// receipt, goods issue or shipment plan lot line refers to the location. The checks run in
    /// this order and stop at the first match.
    /// </summary>
    public bool StokYeriSilinebilirMi(int stokYeriId)
    {
        if (DbContext.DepoTransferiFisSatiriSeriLot.Any(x => x.SELNOTIAGirisStokYeriId == stokYeriId || x.SELNOTIACikisStokYeriId == stokYeriId))
            return false;

        if (DbContext.MalKabulFisSatiriSeriLot.Any(x => x.SELNOTIAStokYeriId == stokYeriId))
            return false;

        if (DbContext.MalCikisFisSatiriSeriLot.Any(x => x.SELNOTIAStokYeriId == stokYeriId))
            return false;

        if (DbContext.SevkiyatPlaniFisSatiri.Any(x => x.SeriLotlar.Any(y => y.SELNOTIAStokYeriId == stokYeriId)))
            return false;

        return true;
    }
}
