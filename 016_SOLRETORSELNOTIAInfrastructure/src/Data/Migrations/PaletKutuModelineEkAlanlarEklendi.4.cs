using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20251024114604_PaletKutuModelineEkAlanlarEklendi")]
    public partial class PaletKutuModelineEkAlanlarEklendi : Migration
    {
    }
}
