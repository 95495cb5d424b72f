/*
 * Repository for SatisIadeFisSatiriSeriLot entities that adds an update helper.
 */
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class SatisIadeFisSatiriSeriLotDb : Repository<SatisIadeFisSatiriSeriLot>
    {
        public SatisIadeFisSatiriSeriLotDb(SELNOTIADbContext dbContext) : base(dbContext)
        {
        }

        /// <summary>
        /// Marks the whole entity Modified, attaching it if untracked, so every column is written
        /// on save.
        /// </summary>
        public void Guncelle(SatisIadeFisSatiriSeriLot entity)
        {
            DbContext.Entry(entity).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
        }
    }
}
