/*
 * Provides read-only queries for produced-item rows: by company, by id, and by one production id
 * or a list of them. The company query turns the numeric company number into text, because the
 * parent production's FirmaNo is compared as a string. It then passes the narrowed query to the
 * filter object for further conditions.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Filters;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories;

public class UretimMamulDb : Repository<UretimMamul>
{
    public UretimMamulDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory) { }

    #region Bul

    /// <summary>
    /// Firma numarasına göre üretim mamul kayıtlarını getirir
    /// </summary>
    public List<UretimMamul> Bul(int firmaNo, UretimMamulFiltre filtre)
    {
        // For example, firmaNo 12 becomes "12", and the match is exact text equality against
        // Uretim.FirmaNo.
        var urefStr = firmaNo.ToString();

        var query = DbContext.UretimMamuller
            .Where(x => x.Uretim.FirmaNo == urefStr);

        return filtre.Uygula(query).ToList();
    }

    /// <summary>
    /// ID'ye göre bulur
    /// </summary>
    public UretimMamul? IdIleBul(int id)
    {
        return DbContext.UretimMamuller.FirstOrDefault(x => x.Id == id);
    }

    /// <summary>
    /// Üretim ID'ye göre mamulleri getirir
    /// </summary>
    public List<UretimMamul> UretimIdIleBul(int uretimId)
    {
        return DbContext.UretimMamuller
            .Where(x => x.UretimId == uretimId)
            .ToList();
    }

    /// <summary>
    /// Üretim ID'lerine göre mamulleri getirir
    /// </summary>
    public List<UretimMamul> UretimIdlerIleBul(List<int> uretimIdler)
    {
        // Contains on the list becomes an IN condition in SQL, so an empty list returns no rows.
        return DbContext.UretimMamuller
            .Where(x => uretimIdler.Contains(x.UretimId))
            .ToList();
    }

    #endregion



}
