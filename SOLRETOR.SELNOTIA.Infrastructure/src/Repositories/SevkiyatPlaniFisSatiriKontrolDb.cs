/*
 * Repository for SevkiyatPlaniFisSatiriKontrol rows that adds a check for whether a control number
 * is already stored.
 */
using System.Linq;
using SOLRETOR.SELNOTIA.Infrastructure.Data;
using SOLRETOR.SELNOTIA.ApplicationCore.Models;

namespace SOLRETOR.SELNOTIA.Infrastructure.Repositories;

public class SevkiyatPlaniFisSatiriKontrolDb : Repository<SevkiyatPlaniFisSatiriKontrol>
{
    public SevkiyatPlaniFisSatiriKontrolDb(SELNOTIADbContext dbContext) : base(dbContext) {}

    public bool TekrarKontrolNoVarMi(string kontrolNo)
    {
        // Runs as a database existence query, so no rows are loaded.
        return DbContext.SevkiyatPlaniFisSatiriKontrol.Any(x => x.KontrolNo == kontrolNo);
    }
}
