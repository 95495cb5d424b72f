/*
 * Repository for SatinAlmaIadeFisSatiriSeriLot that adds an update which only marks the entity for
 * writing.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{
    public class SatinAlmaIadeFisSatiriSeriLotDb : Repository<SatinAlmaIadeFisSatiriSeriLot>
    {
        public SatinAlmaIadeFisSatiriSeriLotDb(SELNOTIADbContext dbContext) : base(dbContext) { }

        public void Guncelle(SatinAlmaIadeFisSatiriSeriLot entity)
        {
            // Marking the entity Modified attaches it if it is detached and flags all its
            // properties. Nothing is written until the context is saved.
            DbContext.Entry(entity).State = EntityState.Modified;
        }
    }
}
