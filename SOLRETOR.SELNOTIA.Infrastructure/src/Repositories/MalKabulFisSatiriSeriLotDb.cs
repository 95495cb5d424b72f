/*
 * Repository for MalKabulFisSatiriSeriLot whose own member, Guncelle, marks an entity Modified so
 * all its columns are written on the next save.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories;

public class MalKabulFisSatiriSeriLotDb : Repository<MalKabulFisSatiriSeriLot>
{
    public MalKabulFisSatiriSeriLotDb(SELNOTIADbContext dbContext)
        : base(dbContext)
    {
    }

    public void Guncelle(MalKabulFisSatiriSeriLot entity)
    {
        DbContext.Entry(entity).State = EntityState.Modified;
    }
}
