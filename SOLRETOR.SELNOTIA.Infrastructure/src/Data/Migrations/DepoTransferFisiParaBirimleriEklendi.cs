/*
 * An Entity Framework Core migration that adds two required short columns, DovizTuruGenel and
 * DovizTuruSatirlar, to the DepoTransferFisi table, and removes them again when rolled back.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations;

/// <inheritdoc />
[DbContext(typeof(SELNOTIADbContext))]
[Migration("20250814065320_DepoTransferFisiParaBirimleriEklendi")]
public partial class DepoTransferFisiParaBirimleriEklendi : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Because the column is not nullable, rows that already exist need a value, so each one
        // gets 0.
        migrationBuilder.AddColumn<short>(
            name: "DovizTuruGenel",
            table: "DepoTransferFisi",
            nullable: false,
            defaultValue: (short)0);

        // Same rule as above: existing rows start at 0.
        migrationBuilder.AddColumn<short>(
            name: "DovizTuruSatirlar",
            table: "DepoTransferFisi",
            nullable: false,
            defaultValue: (short)0);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Down reverses Up, and any values stored in these columns are lost.
        migrationBuilder.DropColumn(
            name: "DovizTuruGenel",
            table: "DepoTransferFisi");

        migrationBuilder.DropColumn(
            name: "DovizTuruSatirlar",
            table: "DepoTransferFisi");
    }
}
