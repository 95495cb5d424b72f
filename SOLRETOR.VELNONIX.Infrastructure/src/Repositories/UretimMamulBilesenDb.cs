/*
 * Reads and writes the component rows of a produced item through the shared repository base. Lists
 * go through a filter object and come back ordered by IsSira, then SiraNo, then Id. The bulk sync
 * method compares a submitted list with the rows stored for one item and sends each row to the
 * base class's delete, update or add call. Two delete methods skip the base calls and run raw SQL:
 * one deletes by item id, the other by the production id held in the item's UREF column.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories;

public class UretimMamulBilesenDb : Repository<UretimMamulBilesen>
{
    public UretimMamulBilesenDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory) { }

    /// <summary>
    /// Filtre ile bileşen listesi getirir
    /// </summary>
    public List<UretimMamulBilesen> Bul(UretimMamulBilesenFiltre filtre)
    {
        // Id is the last sort key, so rows that tie on IsSira and SiraNo still come back in a
        // fixed order.
        return filtre
            .Uygula(DbContext.UretimMamulBilesenler)
            .OrderBy(x => x.IsSira)
            .ThenBy(x => x.SiraNo)
            .ThenBy(x => x.Id)
            .ToList();
    }

    public UretimMamulBilesen? IdIleBul(int id)
    {
        return DbContext.UretimMamulBilesenler.FirstOrDefault(x => x.Id == id);
    }

    public List<UretimMamulBilesen> UretimMamulIdIleListele(int uretimMamulId)
    {
        // Going through Bul gives this list the same ordering as filtered searches.
        return Bul(new UretimMamulBilesenFiltre { UretimMamulId = uretimMamulId });
    }

    public List<UretimMamulBilesen> TanimliPaketIdIleListele(int tanimliPaketId)
    {
        // Unlike the other list methods, this one applies no ordering.
        return DbContext.UretimMamulBilesenler
            .Where(x => x.PaketId == tanimliPaketId)
            .ToList();
    }
    /// <summary>
    /// Toplu ekle/güncelle/sil - Dinamik liste için
    /// </summary>
    public void TopluEkleGuncelleSil(int uretimMamulId, List<UretimMamulBilesen> yeniListe)
    {
        // The stored rows are loaded first so their ids can be compared with the incoming list.
        var mevcutListe = DbContext.UretimMamulBilesenler
            .Where(x => x.UretimMamulId == uretimMamulId)
            .ToList();

        // Only positive ids count as existing. For example, with stored ids {5, 7} and incoming
        // ids {5, 0}, row 7 is deleted, 5 is updated and the 0 row is added.
        var yeniIdler = new HashSet<int>(yeniListe.Where(x => x.Id > 0).Select(x => x.Id));

        // Silinenleri bul ve sil
        mevcutListe.Where(m => !yeniIdler.Contains(m.Id)).ToList().ForEach(Sil);

        // Yeni kayıtlar, eklenenler ve güncellenenleri işle
        foreach (var bilesen in yeniListe)
        {
            // Every incoming row is stamped with this parent id before it is saved.
            bilesen.UretimMamulId = uretimMamulId;

            // A positive id that is not among this item's stored rows is not updated. It falls
            // through, its id is reset to 0, and it is added as a new row.
            if (bilesen.Id > 0 && mevcutListe.Any(m => m.Id == bilesen.Id))
            {
                Guncelle(bilesen);
                continue;
            }

            // Yeni kayıt
            bilesen.Id = 0;
            Ekle(bilesen);
        }
    }
    /// <summary>
    /// SQL ile silme
    /// </summary>
    public void UretimIdIleSil(int uretimId)
    {
        // An id of zero or below returns without touching the database.
        if (uretimId <= 0) return;

        // Component rows hold only UretimMamulId, so the join to URETIMMAMUL is needed to reach
        // the production id in UREF. ExecuteSqlRaw sends the {0} argument as a parameter.
        DbContext.Database.ExecuteSqlRaw(
            @"
                DELETE b FROM URETIMMAMULBILESEN b
                INNER JOIN URETIMMAMUL m ON b.UretimMamulId = m.ID
                WHERE m.UREF = {0}", uretimId);
    }

    /// <summary>
    /// SQL ile silme
    /// </summary>
    public void UretimMamulIdIleSil(int uretimMamulId)
    {
        if (uretimMamulId <= 0) return;

        DbContext.Database.ExecuteSqlRaw(
            "DELETE FROM URETIMMAMULBILESEN WHERE UretimMamulId = {0}", uretimMamulId);
    }
}
