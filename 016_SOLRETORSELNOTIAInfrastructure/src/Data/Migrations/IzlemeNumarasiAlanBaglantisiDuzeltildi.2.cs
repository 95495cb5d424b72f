using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20250808131941_IzlemeNumarasiAlanBaglantisiDuzeltildi")]
    public partial class IzlemeNumarasiAlanBaglantisiDuzeltildi : Migration
    {
    }
}
