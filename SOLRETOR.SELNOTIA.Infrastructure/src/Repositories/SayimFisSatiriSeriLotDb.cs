/*
 * Repository for SayimFisSatiriSeriLot entities over the generic Repository base, with one added
 * method that flags an entity for update in the context passed to the constructor.
 */
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using Microsoft.EntityFrameworkCore;
using SOLRETOR.Logo;
using System.Linq.Expressions;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories
{ //EDT>2338
    public class SayimFisSatiriSeriLotDb : Repository<SayimFisSatiriSeriLot>
    {

        public SayimFisSatiriSeriLotDb(SELNOTIADbContext dbContext) : base(dbContext)
        {
        }
//EDT>2498
        public void Guncelle(SayimFisSatiriSeriLot entity)
        {
            // Attaches the entity if it is detached and marks every property modified; nothing is
            // written until SaveChanges runs on this context.
            DbContext.Entry(entity).State=EntityState.Modified;
        }
//EDT<2498
//EDT>1177
//EDT<1177
//EDT>1177BSoD
//EDT<1177BSoD
    }
//EDT<2338
}
