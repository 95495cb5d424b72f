/*
 * Changes the schema of the MalKabul and MalCikis tables. Up renames MiktarKontrol to
 * SiparisMiktari in both line tables. It also adds a non-nullable PlanlamaMiktari double to each
 * line table and an Islem smallint to each header table. Down reverses each step.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    public partial class PlanlamaIslemiEklendi : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // RenameColumn keeps the stored quantities under the new name, which a drop followed
            // by an add would discard.
            migrationBuilder.RenameColumn(
                name: "MiktarKontrol",
                table: "MalKabulFisSatiri",
                newName: "SiparisMiktari");

            migrationBuilder.RenameColumn(
                name: "MiktarKontrol",
                table: "MalCikisFisSatiri",
                newName: "SiparisMiktari");

            // Existing rows get 0.0, because SQL Server rejects a non-nullable column without a
            // default on a table that already has rows.
            migrationBuilder.AddColumn<double>(
                name: "PlanlamaMiktari",
                table: "MalKabulFisSatiri",
                nullable: false,
                defaultValue: 0.0);

            // Islem is filled with 0 in existing rows, for the same non-null reason.
            migrationBuilder.AddColumn<short>(
                name: "Islem",
                table: "MalKabulFisi",
                nullable: false,
                defaultValue: (short)(0));

            migrationBuilder.AddColumn<double>(
                name: "PlanlamaMiktari",
                table: "MalCikisFisSatiri",
                nullable: false,
                defaultValue: 0.0);

            migrationBuilder.AddColumn<short>(
                name: "Islem",
                table: "MalCikisFisi",
                nullable: false,
                defaultValue: (short)(0));
        }

        /// <summary>
        /// Dropping PlanlamaMiktari and Islem loses any values written to them since Up ran.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "PlanlamaMiktari",
                table: "MalKabulFisSatiri");

            migrationBuilder.RenameColumn(
                name: "SiparisMiktari",
                table: "MalKabulFisSatiri",
                newName: "MiktarKontrol");

            migrationBuilder.DropColumn(
                name: "Islem",
                table: "MalKabulFisi");

            migrationBuilder.DropColumn(
                name: "PlanlamaMiktari",
                table: "MalCikisFisSatiri");

            migrationBuilder.RenameColumn(
                name: "SiparisMiktari",
                table: "MalCikisFisSatiri",
                newName: "MiktarKontrol");

            migrationBuilder.DropColumn(
                name: "Islem",
                table: "MalCikisFisi");
        }
    }
}
