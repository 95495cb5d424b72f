/*
 * Reports whether any MalKabulFisSatiriKontrol row already has the given KontrolNo, using an Any
 * query run on the database without changing anything.
 */
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories;

public class MalKabulFisSatiriKontrolDb : Repository<MalKabulFisSatiriKontrol>
{
    public MalKabulFisSatiriKontrolDb(SELNOTIADbContext dbContext)
        : base(dbContext)
    {
    }

    public bool TekrarKontrolNoVarMi(string kontrolNo)
    {
        return DbContext.MalKabulFisSatiriKontrol.Any(x =>
            x.KontrolNo == kontrolNo);
    }
}
