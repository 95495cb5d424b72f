/*
 * EF Core migration that adds a required short column "Tur" to the SayimFisi table, and removes it
 * again when rolled back.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20251229130515_SayimFisiTuruEklendi")]
    public partial class SayimFisiTuruEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The default of 0 fills existing rows, so the non-null column can be added to a table
            // that already has data.
            migrationBuilder.AddColumn<short>(
                name: "Tur",
                table: "SayimFisi",
                nullable: false,
                defaultValue: (short)0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverses Up, so any values stored in Tur are lost on rollback.
            migrationBuilder.DropColumn(
                name: "Tur",
                table: "SayimFisi");
        }
    }
}
