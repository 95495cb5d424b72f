/*
 * Repository for SayimFisSatiriSeriLotKaynak entities over the generic Repository base, with one
 * added method that queues an entity for update in the injected context.
 */
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using Microsoft.EntityFrameworkCore;
using SOLRETOR.Logo;
using System.Linq.Expressions;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{ //EDT>2340
    public class SayimFisSatiriSeriLotKaynakDb : Repository<SayimFisSatiriSeriLotKaynak>
    {

        public SayimFisSatiriSeriLotKaynakDb(SELNOTIADbContext dbContext) : base(dbContext)
        {
        }
//EDT>2499
        public void Guncelle(SayimFisSatiriSeriLotKaynak entity)
        {
            // The next SaveChanges on this context sends an UPDATE covering all columns, so any
            // property left at its default overwrites the stored value.
            DbContext.Entry(entity).State=EntityState.Modified;
        }
//EDT<2499
//EDT>1177
//EDT<1177
//EDT>1177BSoD
//EDT<1177BSoD
    }
//EDT<2340
}
