using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.SqlServer.Metadata;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContextAttribute(typeof(SELNOTIADbContext))]
    [Microsoft.EntityFrameworkCore.Migrations.Migration("20250908080746_DepoTransferFisSatiriUretimSarfEklendi")]
    public partial class DepoTransferFisSatiriUretimSarfEklendi : Migration
    {
    }
}
