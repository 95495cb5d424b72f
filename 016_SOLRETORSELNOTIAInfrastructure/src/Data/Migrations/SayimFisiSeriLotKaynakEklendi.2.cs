using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20260107073852_SayimFisiSeriLotKaynakEklendi")]
    public partial class SayimFisiSeriLotKaynakEklendi : Migration
    {
    }
}
