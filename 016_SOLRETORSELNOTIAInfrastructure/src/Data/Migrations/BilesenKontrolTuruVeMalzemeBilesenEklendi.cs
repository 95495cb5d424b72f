namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations;

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

[DbContext(typeof(SELNOTIADbContext))]
[Migration("20261019152145_BilesenKontrolTuruVeMalzemeBilesenEklendi")]
public partial class BilesenKontrolTuruVeMalzemeBilesenEklendi : Migration
{
    /// <summary>
    /// Parameterless constructor lets the migration framework instantiate this step when it
    /// discovers it by identifier.
    /// </summary>
    public BilesenKontrolTuruVeMalzemeBilesenEklendi()
    {
    }
}
