/*
 * An Entity Framework Core migration that links shipment-plan and goods-issue line components to a
 * MalzemeBilesen row. Up adds a nullable int MalzemeBilesenId column to both line-component
 * tables, indexes it, and adds a foreign key to MalzemeBilesen.Id. Down undoes these steps in
 * reverse order: foreign keys first, then indexes, then columns.
 */
namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations;

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

[DbContext(typeof(SELNOTIADbContext))]
[Migration("20261019152145_BilesenKontrolTuruVeMalzemeBilesenEklendi")]
public partial class BilesenKontrolTuruVeMalzemeBilesenEklendi : Migration
{
    public BilesenKontrolTuruVeMalzemeBilesenEklendi()
    {
    }

    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Because the column is nullable, existing rows get NULL and need no default or matching
        // component.
        migrationBuilder.AddColumn<int>(
            name: "MalzemeBilesenId",
            table: "SevkiyatPlaniFisSatiriBilesen",
            type: "int",
            nullable: true);

        migrationBuilder.AddColumn<int>(
            name: "MalzemeBilesenId",
            table: "MalCikisFisSatiriBilesen",
            type: "int",
            nullable: true);

        // The indexes are created before the foreign keys so that joins and lookups by component
        // have index support.
        migrationBuilder.CreateIndex(
            name: "IX_SevkiyatPlaniFisSatiriBilesen_MalzemeBilesenId",
            table: "SevkiyatPlaniFisSatiriBilesen",
            column: "MalzemeBilesenId");

        migrationBuilder.CreateIndex(
            name: "IX_MalCikisFisSatiriBilesen_MalzemeBilesenId",
            table: "MalCikisFisSatiriBilesen",
            column: "MalzemeBilesenId");

        // No onDelete is given, so the default NoAction applies: deleting a MalzemeBilesen row
        // that a line still references fails, while NULL values are not checked.
        migrationBuilder.AddForeignKey(
            name: "FK_MalCikisFisSatiriBilesen_MalzemeBilesen_MalzemeBilesenId",
            table: "MalCikisFisSatiriBilesen",
            column: "MalzemeBilesenId",
            principalTable: "MalzemeBilesen",
            principalColumn: "Id");

        migrationBuilder.AddForeignKey(
            name: "FK_SevkiyatPlaniFisSatiriBilesen_MalzemeBilesen_MalzemeBilesenId",
            table: "SevkiyatPlaniFisSatiriBilesen",
            column: "MalzemeBilesenId",
            principalTable: "MalzemeBilesen",
            principalColumn: "Id");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Constraints are dropped first because a column cannot be dropped while a foreign key or
        // index still depends on it.
        migrationBuilder.DropForeignKey(
            name: "FK_MalCikisFisSatiriBilesen_MalzemeBilesen_MalzemeBilesenId",
            table: "MalCikisFisSatiriBilesen");

        migrationBuilder.DropForeignKey(
            name: "FK_SevkiyatPlaniFisSatiriBilesen_MalzemeBilesen_MalzemeBilesenId",
            table: "SevkiyatPlaniFisSatiriBilesen");

        migrationBuilder.DropIndex(
            name: "IX_SevkiyatPlaniFisSatiriBilesen_MalzemeBilesenId",
            table: "SevkiyatPlaniFisSatiriBilesen");

        migrationBuilder.DropIndex(
            name: "IX_MalCikisFisSatiriBilesen_MalzemeBilesenId",
            table: "MalCikisFisSatiriBilesen");

        // Dropping the columns discards their values, so running Up again restores them as all
        // NULL.
        migrationBuilder.DropColumn(
            name: "MalzemeBilesenId",
            table: "SevkiyatPlaniFisSatiriBilesen");

        migrationBuilder.DropColumn(
            name: "MalzemeBilesenId",
            table: "MalCikisFisSatiriBilesen");
    }
}
