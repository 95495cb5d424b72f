/*
 * Adds two non-nullable integer columns to the DepoTransferiFisSatiriSeriLot table in Up and drops
 * them again in Down, so the schema can move one step forward or back.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20250903130524_DepoTransferFisSatiriSeriLotERPReferanslariEklendi")]
    public partial class DepoTransferFisSatiriSeriLotERPReferanslariEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is NOT NULL, rows already in the table need a value, and the
            // default of 0 fills it for each of them.
            migrationBuilder.AddColumn<int>(
                name: "AmbarTransferiCikisSeriLotHareketiId",
                table: "DepoTransferiFisSatiriSeriLot",
                nullable: false,
                defaultValue: 0);

            // This column follows the same rule as the previous one, so existing rows also get 0
            // here.
            migrationBuilder.AddColumn<int>(
                name: "AmbarTransferiGirisSeriLotHareketiId",
                table: "DepoTransferiFisSatiriSeriLot",
                nullable: false,
                defaultValue: 0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any values stored in it, so they are lost after rolling
            // back.
            migrationBuilder.DropColumn(
                name: "AmbarTransferiCikisSeriLotHareketiId",
                table: "DepoTransferiFisSatiriSeriLot");

            migrationBuilder.DropColumn(
                name: "AmbarTransferiGirisSeriLotHareketiId",
                table: "DepoTransferiFisSatiriSeriLot");
        }
    }
}
