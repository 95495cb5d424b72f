/*
 * Adds a non-nullable double column named DovizKuruRaporlama to six tables in Up, and drops that
 * same column from the same six tables in Down, so each method undoes the other. EF Core calls Up
 * when this migration is applied and Down when it is reverted. The attributes bind the migration
 * to SELNOTIADbContext and order it by its id.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20250520071303_RaporlamaDoviziEklendi")]
    public partial class RaporlamaDoviziEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so rows already in the table are filled with the 0.0
            // default when it is added.
            migrationBuilder.AddColumn<double>(
                name: "DovizKuruRaporlama",
                table: "SevkiyatPlaniFisSatiri",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "DovizKuruRaporlama",
                table: "SevkiyatPlaniFisiAltGrup",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "DovizKuruRaporlama",
                table: "MalKabulFisSatiri",
                nullable: false,
                defaultValue: 0.0);

            // Every table gets the same column name, type and default, so code mapping this
            // property sees identical columns across all six.
            migrationBuilder.AddColumn<double>(
                name: "DovizKuruRaporlama",
                table: "MalKabulFisi",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "DovizKuruRaporlama",
                table: "MalCikisFisSatiri",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<double>(
                name: "DovizKuruRaporlama",
                table: "MalCikisFisi",
                nullable: false,
                defaultValue: 0.0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards its stored values, and running Up again restores only
            // the 0.0 default.
            migrationBuilder.DropColumn(
                name: "DovizKuruRaporlama",
                table: "SevkiyatPlaniFisSatiri");

            migrationBuilder.DropColumn(
                name: "DovizKuruRaporlama",
                table: "SevkiyatPlaniFisiAltGrup");

            migrationBuilder.DropColumn(
                name: "DovizKuruRaporlama",
                table: "MalKabulFisSatiri");

            migrationBuilder.DropColumn(
                name: "DovizKuruRaporlama",
                table: "MalKabulFisi");

            migrationBuilder.DropColumn(
                name: "DovizKuruRaporlama",
                table: "MalCikisFisSatiri");

            // Down names the same six tables as Up, so a table added to Up needs a matching
            // DropColumn here.
            migrationBuilder.DropColumn(
                name: "DovizKuruRaporlama",
                table: "MalCikisFisi");
        }
    }
}
