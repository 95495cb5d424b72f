/*
 * Queries and syncs the consumption rows of productions. The company query narrows rows by the
 * production's text FirmaNo, can load the production as well, and then applies the filter. The
 * sync method compares a new list with an old list and sends each item to the base class's add,
 * update or delete call. The old list comes from the caller, so which rows are removed depends
 * only on what is passed in.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories;

public class UretimSarfDb : Repository<UretimSarf>
{
    public UretimSarfDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory) { }


    #region Bul

    /// <summary>
    /// Firma numarasına göre sarf kayıtlarını getirir
    /// </summary>
    public List<UretimSarf> Bul(short firmaNo, UretimSarfFiltre filtre)
    {
        var firmaNoStr = firmaNo.ToString();

        IQueryable<UretimSarf> query = DbContext.UretimSarflar
            .Where(x => x.Uretim.FirmaNo == firmaNoStr);

        // Only a true value loads the Uretim navigation. Null and false leave it unloaded, and the
        // FirmaNo condition above still applies either way.
        if (filtre.UretimiDahilEt.HasValue)
        {
            if (filtre.UretimiDahilEt.Value)
            {
                query = query.Include(x => x.Uretim);
            }
        }

        return filtre.Uygula(query).ToList();
    }

    public UretimSarf? IdIleBul(int id)
    {
        return DbContext.Set<UretimSarf>().FirstOrDefault(x => x.Id == id);
    }

    /// <summary>
    /// Üretim ID'ye göre sarfları getirir
    /// </summary>
    public List<UretimSarf> UretimIdIleBul(int uretimId)
    {
        return DbContext.Set<UretimSarf>()
            .Where(x => x.UretimId == uretimId)
            .ToList();
    }

    #endregion

    #region Kaydet

    /// <summary>
    /// Toplu ekle/güncelle/sil - Dinamik liste için
    /// </summary>
    public void TopluEkleGuncelleSil(
        List<UretimSarf> yeniSarflar,
        List<UretimSarf> eskiSarflar)
    {
        // Yeni eklenenler (ID = 0 olanlar)
        var eklenenler = yeniSarflar.Where(x => x.Id == 0).ToList();

        // Güncellenenler (ID > 0 olanlar)
        var guncellenenler = yeniSarflar.Where(x => x.Id > 0).ToList();

        // Silinenler (eski listede olup yeni listede olmayanlar)
        var silinenler = eskiSarflar
            .Where(x => !yeniSarflar.Any(y => y.Id == x.Id))
            .ToList();

        // Toplu işlemler - Fonksiyon referansı ile
        eklenenler.ForEach(Ekle);
        // Items with a positive Id are updated even if they are absent from the old list. Items
        // with a negative Id are neither added nor updated.
        guncellenenler.ForEach(Guncelle);
        // An old row is deleted when no new item shares its Id. For example, with old ids {3, 4}
        // and new ids {3, 0}, row 4 is deleted, 3 is updated and the 0 item is added.
        silinenler.ForEach(Sil);
    }

    #endregion
}
