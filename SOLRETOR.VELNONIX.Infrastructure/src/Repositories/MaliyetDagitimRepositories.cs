/*
 * Repositories for cost distribution slips, their detail rows and their production-product rows.
 * The slip repository loads object graphs with eager loading: one slip with its expense slip
 * chain, or every slip with its distributions. The detail and product repositories return flat
 * rows filtered by a foreign key, without loading related entities.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using SOLRETOR.VELNONIX.ApplicationCore.Models;
using SOLRETOR.VELNONIX.Infrastructure.DataAccess;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace SOLRETOR.VELNONIX.Infrastructure.Repositories
{
    #region adonet

    #endregion

    #region entityframework
    /// <summary>
    /// Every query reads the shared DbContext supplied by the Repository base class.
    /// </summary>
    public class MaliyetDagitimFisiDb : Repository<MaliyetDagitimFisi>
    {
        public MaliyetDagitimFisiDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }
        public MaliyetDagitimFisi IdIleBul(int id)
        {
            // Loads one slip, then its details, then each detail's MasrafFisi, then that slip's
            // rows and their Masraf. The whole chain comes back in one query. The result is null
            // when no slip has this id.
            return DbContext.MaliyetDagitimFisleri
                .Include(x => x.Detaylar)
                    .ThenInclude(d => d.MasrafFisi.Detaylar)
                        .ThenInclude(x => x.Masraf)
                .FirstOrDefault(x => x.Id == id);
        }

        public List<MaliyetDagitimFisi> Listele()
        {
            // Loads every slip with its details, and its distributions with each one's Uretim.
            // Unlike IdIleBul, it does not load expense slips, so a detail's MasrafFisi is not
            // filled in here.
            return DbContext.MaliyetDagitimFisleri
                  .Include(x => x.Detaylar)
                  .Include(x => x.Dagitimlar)
                        .ThenInclude(d => d.Uretim).ToList();
        }
    }
    public class MaliyetDagitimFisiDetayDb : Repository<MaliyetDagitimFisiDetay>
    {
        public MaliyetDagitimFisiDetayDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }
        public List<MaliyetDagitimFisiDetay> MaliyetDagitimFisiIdIleBul(int maliyetDagitimFisiId)
        {
            // Returns the detail rows of one distribution slip, without navigation properties
            // loaded. The list is empty when none match.
            return DbContext.MaliyetDagitimFisDetaylari.Where(x => x.MaliyetDagitimFisiId == maliyetDagitimFisiId).ToList();
        }

        public List<MaliyetDagitimFisiDetay> MasrafFisiIdIleBul(int masrafFisiId)
        {
            // Returns every distribution detail, from any distribution slip, that points at the
            // given expense slip.
            return DbContext.MaliyetDagitimFisDetaylari.Where(x => x.MasrafFisiId == masrafFisiId).ToList();
        }
    }
    public class MaliyetDagitimUretimMamulDb : Repository<MaliyetDagitimUretimMamul>
    {
        public MaliyetDagitimUretimMamulDb(VELNONIXDbContext dbContext, ILoggerFactory loggerFactory) : base(dbContext, loggerFactory)
        {
        }
        public List<MaliyetDagitimUretimMamul> MaliyetDagitimFisiIdIleBul(int maliyetDagitimFisiId)
        {
            // Unlike Listele on the slip repository, this query has no Include, so Uretim is not
            // loaded on the returned rows.
            return DbContext.MaliyetDagitimUretimMamuller.Where(x => x.MaliyetDagitimFisiId == maliyetDagitimFisiId).ToList();
        }
    }
    #endregion
}
