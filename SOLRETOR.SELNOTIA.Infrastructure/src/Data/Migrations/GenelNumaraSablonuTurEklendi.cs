/*
 * EF Core migration that adds a non-nullable short column "Tur" to the GenelNumaraSablonu table on
 * upgrade and drops it on rollback.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20251004084512_GenelNumaraSablonuTurEklendi")]
    public partial class GenelNumaraSablonuTurEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is not nullable, so the default of 0 is what every existing row gets when
            // the column is added.
            migrationBuilder.AddColumn<short>(
                name: "Tur",
                table: "GenelNumaraSablonu",
                nullable: false,
                defaultValue: (short)0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any values stored in it.
            migrationBuilder.DropColumn(
                name: "Tur",
                table: "GenelNumaraSablonu");
        }
    }
}
