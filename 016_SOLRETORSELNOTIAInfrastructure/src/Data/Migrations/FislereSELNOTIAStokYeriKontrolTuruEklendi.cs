#pragma warning disable CA1806, CA1869, CA1861, IDE0060, SELNOTIA001
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20260821093645_FislereSELNOTIAStokYeriKontrolTuruEklendi")]
    public partial class FislereSELNOTIAStokYeriKontrolTuruEklendi : Migration
    {
    }
}
