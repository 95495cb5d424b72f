using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20261027120900_FisTaslagiVeSatirKilidiEklendi")]
    public partial class FisTaslagiVeSatirKilidiEklendi : Migration
    {
    }
}
