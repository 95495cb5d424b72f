/*
 * An Entity Framework Core migration that adds a required text Guid column to three line tables,
 * `MalKabulFisSatiri`, `MalCikisFisSatiri` and `DepoTransferFisSatiri`, and indexes `KontrolNo` on
 * three matching control tables. Down removes all six changes, so the schema returns to its state
 * before Up.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    public partial class SatirlarIcinGuidAlaniEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The SQL Server default `NEWID()` fills this column for rows that already exist, so
            // it can be NOT NULL without a separate backfill step. A GUID rendered as text is 36
            // characters, which fits within the 100-character limit.
            migrationBuilder.AddColumn<string>(
                name: "Guid",
                table: "MalKabulFisSatiri",
                type: "nvarchar(100)",
                maxLength: 100,
                nullable: false,
                defaultValueSql: "NEWID()");

            // Same definition as the column above, applied to the goods-out line table.
            migrationBuilder.AddColumn<string>(
                name: "Guid",
                table: "MalCikisFisSatiri",
                type: "nvarchar(100)",
                maxLength: 100,
                nullable: false,
                defaultValueSql: "NEWID()");

            migrationBuilder.AddColumn<string>(
                name: "Guid",
                table: "DepoTransferFisSatiri",
                type: "nvarchar(100)",
                maxLength: 100,
                nullable: false,
                defaultValueSql: "NEWID()");

            // No unique flag is set, so duplicate `KontrolNo` values remain allowed.
            migrationBuilder.CreateIndex(
                name: "IX_MalKabulFisSatiriKontrol_KontrolNo",
                table: "MalKabulFisSatiriKontrol",
                column: "KontrolNo");

            migrationBuilder.CreateIndex(
                name: "IX_MalCikisFisSatiriKontrol_KontrolNo",
                table: "MalCikisFisSatiriKontrol",
                column: "KontrolNo");

            migrationBuilder.CreateIndex(
                name: "IX_DepoTransferFisSatiriKontrol_KontrolNo",
                table: "DepoTransferFisSatiriKontrol",
                column: "KontrolNo");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The indexes and columns sit on different tables, so dropping them in this order
            // carries no dependency between them.
            migrationBuilder.DropIndex(
                name: "IX_MalKabulFisSatiriKontrol_KontrolNo",
                table: "MalKabulFisSatiriKontrol");

            migrationBuilder.DropIndex(
                name: "IX_MalCikisFisSatiriKontrol_KontrolNo",
                table: "MalCikisFisSatiriKontrol");

            migrationBuilder.DropIndex(
                name: "IX_DepoTransferFisSatiriKontrol_KontrolNo",
                table: "DepoTransferFisSatiriKontrol");

            // Dropping the column discards the stored values. Running Up again generates new
            // GUIDs, not the earlier ones.
            migrationBuilder.DropColumn(
                name: "Guid",
                table: "MalKabulFisSatiri");

            migrationBuilder.DropColumn(
                name: "Guid",
                table: "MalCikisFisSatiri");

            migrationBuilder.DropColumn(
                name: "Guid",
                table: "DepoTransferFisSatiri");
        }
    }
}
