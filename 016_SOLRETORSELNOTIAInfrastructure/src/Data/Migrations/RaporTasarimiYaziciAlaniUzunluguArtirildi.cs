using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20260828130332_RaporTasarimiYaziciAlaniUzunluguArtirildi")]
    public partial class RaporTasarimiYaziciAlaniUzunluguArtirildi : Migration
    {
    }
}
