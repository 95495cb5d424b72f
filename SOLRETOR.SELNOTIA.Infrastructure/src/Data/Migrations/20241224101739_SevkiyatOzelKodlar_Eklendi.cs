/*
 * An Entity Framework Core migration that adds four required, length-limited string columns: three
 * on SevkiyatPlaniFisSatiri and one on SevkiyatPlaniFisi. Up creates them and Down removes the
 * same four, so applying and then reverting leaves both tables as they were.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    public partial class SevkiyatOzelKodlarıEklendi : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is not nullable, existing rows need a value; the empty-string
            // default fills them so adding the column does not fail on a table that already has
            // data.
            migrationBuilder.AddColumn<string>(
                name: "CikisIzlemeNumarasi",
                table: "SevkiyatPlaniFisSatiri",
                maxLength: 24,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "HareketOzelKodu",
                table: "SevkiyatPlaniFisSatiri",
                maxLength: 16,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "HareketOzelKodu2",
                table: "SevkiyatPlaniFisSatiri",
                maxLength: 40,
                nullable: false,
                defaultValue: "");

            // Unlike the three columns above, this one goes on SevkiyatPlaniFisi rather than the
            // line table.
            migrationBuilder.AddColumn<string>(
                name: "OzelKod",
                table: "SevkiyatPlaniFisi",
                maxLength: 10,
                nullable: false,
                defaultValue: "");
        }

        /// <summary>
        /// Dropping the columns discards any values stored in them, so rolling back loses that
        /// data.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "CikisIzlemeNumarasi",
                table: "SevkiyatPlaniFisSatiri");

            migrationBuilder.DropColumn(
                name: "HareketOzelKodu",
                table: "SevkiyatPlaniFisSatiri");

            migrationBuilder.DropColumn(
                name: "HareketOzelKodu2",
                table: "SevkiyatPlaniFisSatiri");

            migrationBuilder.DropColumn(
                name: "OzelKod",
                table: "SevkiyatPlaniFisi");
        }
    }
}
