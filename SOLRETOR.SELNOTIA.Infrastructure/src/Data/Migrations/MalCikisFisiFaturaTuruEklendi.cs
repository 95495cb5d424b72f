/*
 * Adds a non-nullable smallint FaturaTuru column to the MalCikisFisi table, and drops it again
 * when the migration is rolled back.
 */
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    public partial class MalCikisFisiFaturaTuruEklendi : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows get 0, since a non-nullable column needs a default value to be added
            // to a table that already has data.
            migrationBuilder.AddColumn<short>(
                name: "FaturaTuru",
                table: "MalCikisFisi",
                nullable: false,
                defaultValue: (short)0);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "FaturaTuru",
                table: "MalCikisFisi");
        }
    }
}
