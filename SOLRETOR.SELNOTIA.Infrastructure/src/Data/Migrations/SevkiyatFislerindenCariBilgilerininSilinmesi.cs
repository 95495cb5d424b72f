/*
 * Removes the CariId, CariKod and CariUnvan columns from the SevkiyatPlaniFisi table in Up, and
 * Down adds them back with their former types, matching the target model, where SevkiyatPlaniFisi
 * has none of these columns. Dropping a column discards its stored values, so rolling back
 * restores only the columns, filled with defaults.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    public partial class SevkiyatFislerindenCariBilgilerininSilinmesi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "CariId",
                table: "SevkiyatPlaniFisi");

            migrationBuilder.DropColumn(
                name: "CariKod",
                table: "SevkiyatPlaniFisi");

            migrationBuilder.DropColumn(
                name: "CariUnvan",
                table: "SevkiyatPlaniFisi");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so every existing row receives CariId 0 when it is
            // re-added.
            migrationBuilder.AddColumn<int>(
                name: "CariId",
                table: "SevkiyatPlaniFisi",
                type: "int",
                nullable: false,
                defaultValue: 0);

            // Existing rows get an empty string for CariKod, and for CariUnvan below.
            migrationBuilder.AddColumn<string>(
                name: "CariKod",
                table: "SevkiyatPlaniFisi",
                type: "nvarchar(17)",
                maxLength: 17,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "CariUnvan",
                table: "SevkiyatPlaniFisi",
                type: "nvarchar(201)",
                maxLength: 201,
                nullable: false,
                defaultValue: "");
        }
    }
}
