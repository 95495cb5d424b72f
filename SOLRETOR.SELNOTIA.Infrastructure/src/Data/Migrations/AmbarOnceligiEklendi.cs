/*
 * Creates and removes one table through an Entity Framework Core migration tied to
 * SELNOTIADbContext on SQL Server. Up builds the AmbarOnceligi table and then a unique index on
 * it. Down reverses this by dropping the table.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20261027072457_AmbarOnceligiEklendi")]
    public partial class AmbarOnceligiEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Every column is non-nullable. Id is a SQL Server identity starting at 1 and stepping
            // by 1, so the database assigns keys and inserts must not supply them.
            migrationBuilder.CreateTable(
                name: "AmbarOnceligi",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ERPVeritabani = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: false),
                    FirmaNo = table.Column<short>(type: "smallint", nullable: false),
                    AmbarNo = table.Column<short>(type: "smallint", nullable: false),
                    AmbarAdi = table.Column<string>(type: "nvarchar(51)", maxLength: 51, nullable: false),
                    Oncelik = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AmbarOnceligi", x => x.Id);
                });

            // This runs after CreateTable because it needs the table. At most one row may share a
            // given ERPVeritabani, FirmaNo and AmbarNo combination, so a duplicate insert is
            // rejected.
            migrationBuilder.CreateIndex(
                name: "IX_AmbarOnceligi_ERPVeritabani_FirmaNo_AmbarNo",
                table: "AmbarOnceligi",
                columns: new[] { "ERPVeritabani", "FirmaNo", "AmbarNo" },
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its index, so no separate DropIndex call is needed.
            migrationBuilder.DropTable(
                name: "AmbarOnceligi");
        }
    }
}
