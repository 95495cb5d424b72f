/*
 * An Entity Framework Core migration that adds two nullable links from goods-out records to
 * shipment-plan records. MalCikisFisSatiri gets SevkiyatPlaniFisSatiriId, and MalCikisFisi gets
 * SevkiyatPlaniFisiAltGrupId. Each link has a filtered unique index and a foreign key. Up builds
 * each link as column, then index, then foreign key. Down removes them in the reverse order.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20250418080632_MalCikisFisleriSevkiyatPlaniFisiAltGruplaVeSatirlaIliskilendirildi")]
    public partial class MalCikisFisleriSevkiyatPlaniFisiAltGruplaVeSatirlaIliskilendirildi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable, so existing rows stay valid without a value, and null means
            // the row has no link.
            migrationBuilder.AddColumn<int>(
                name: "SevkiyatPlaniFisSatiriId",
                table: "MalCikisFisSatiri",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "SevkiyatPlaniFisiAltGrupId",
                table: "MalCikisFisi",
                nullable: true);

            // With the filter, uniqueness applies only to non-null values. Any number of rows may
            // hold null, but no two rows may reference the same plan line. The bracketed filter is
            // SQL Server syntax.
            migrationBuilder.CreateIndex(
                name: "IX_MalCikisFisSatiri_SevkiyatPlaniFisSatiriId",
                table: "MalCikisFisSatiri",
                column: "SevkiyatPlaniFisSatiriId",
                unique: true,
                filter: "[SevkiyatPlaniFisSatiriId] IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_MalCikisFisi_SevkiyatPlaniFisiAltGrupId",
                table: "MalCikisFisi",
                column: "SevkiyatPlaniFisiAltGrupId",
                unique: true,
                filter: "[SevkiyatPlaniFisiAltGrupId] IS NOT NULL");

            // With NoAction, deleting or rekeying a referenced subgroup row fails while rows still
            // point to it. Nothing cascades and nothing is set to null.
            migrationBuilder.AddForeignKey(
                name: "FK_MalCikisFisi_SevkiyatPlaniFisiAltGrup_SevkiyatPlaniFisiAltGrupId",
                table: "MalCikisFisi",
                column: "SevkiyatPlaniFisiAltGrupId",
                principalTable: "SevkiyatPlaniFisiAltGrup",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction,
                onUpdate: ReferentialAction.NoAction);

            migrationBuilder.AddForeignKey(
                name: "FK_MalCikisFisSatiri_SevkiyatPlaniFisSatiri_SevkiyatPlaniFisSatiriId",
                table: "MalCikisFisSatiri",
                column: "SevkiyatPlaniFisSatiriId",
                principalTable: "SevkiyatPlaniFisSatiri",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction,
                onUpdate: ReferentialAction.NoAction);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign keys are dropped first because their constraints depend on the columns
            // removed below.
            migrationBuilder.DropForeignKey(
                name: "FK_MalCikisFisi_SevkiyatPlaniFisiAltGrup_SevkiyatPlaniFisiAltGrupId",
                table: "MalCikisFisi");

            migrationBuilder.DropForeignKey(
                name: "FK_MalCikisFisSatiri_SevkiyatPlaniFisSatiri_SevkiyatPlaniFisSatiriId",
                table: "MalCikisFisSatiri");

            // The indexes are dropped before the columns because SQL Server will not drop a column
            // that an index still uses.
            migrationBuilder.DropIndex(
                name: "IX_MalCikisFisSatiri_SevkiyatPlaniFisSatiriId",
                table: "MalCikisFisSatiri");

            migrationBuilder.DropIndex(
                name: "IX_MalCikisFisi_SevkiyatPlaniFisiAltGrupId",
                table: "MalCikisFisi");

            // Dropping the columns discards any link values stored in them.
            migrationBuilder.DropColumn(
                name: "SevkiyatPlaniFisSatiriId",
                table: "MalCikisFisSatiri");

            migrationBuilder.DropColumn(
                name: "SevkiyatPlaniFisiAltGrupId",
                table: "MalCikisFisi");
        }
    }
}
