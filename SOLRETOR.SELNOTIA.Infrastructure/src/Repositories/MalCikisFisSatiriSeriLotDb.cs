/*
 * Repository for MalCikisFisSatiriSeriLot rows that marks entities as modified and finds rows by
 * PaletId or KoliId, each with its parent line.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class MalCikisFisSatiriSeriLotDb : Repository<MalCikisFisSatiriSeriLot>
    {
        public MalCikisFisSatiriSeriLotDb(SELNOTIADbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// Nothing is written until the context saves.
        /// </summary>
        public void Guncelle(MalCikisFisSatiriSeriLot entity)
        {
            DbContext.Entry(entity).State = EntityState.Modified;
        }

        /// <summary>
        /// Include loads each row's MalCikisFisSatiri in the same query. An id with no rows gives
        /// an empty list.
        /// </summary>
        public List<MalCikisFisSatiriSeriLot> PaletIdIleBul(int paletId)
        {
            return DbContext.MalCikisFisSatiriSeriLot.Include(x => x.MalCikisFisSatiri).Where(x => x.PaletId == paletId).ToList();
        }

        public List<MalCikisFisSatiriSeriLot> KoliIdIleBul(int koliId)
        {
            return DbContext.MalCikisFisSatiriSeriLot.Include(x => x.MalCikisFisSatiri).Where(x => x.KoliId == koliId).ToList();
        }
    }
}
