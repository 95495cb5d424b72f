/*
 * Reverses a migration by dropping the MalzemeIzlemeHareketi table and renaming ERPStokYeriId and
 * ERPStokYeriKodu back to StokYeriId and StokYeriKodu in two tables.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    public partial class MalzemeIzlemeHareketiEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table discards any rows it holds.
            migrationBuilder.DropTable(
                name: "MalzemeIzlemeHareketi");

            // Renaming keeps the column data, so stored values survive the rollback.
            migrationBuilder.RenameColumn(
                name: "ERPStokYeriId",
                table: "MalKabulFisSatiriSeriLot",
                newName: "StokYeriId");

            migrationBuilder.RenameColumn(
                name: "ERPStokYeriKodu",
                table: "MalKabulFisSatiriSeriLot",
                newName: "StokYeriKodu");

            // The same two renames are repeated for the second table.
            migrationBuilder.RenameColumn(
                name: "ERPStokYeriId",
                table: "MalCikisFisSatiriSeriLot",
                newName: "StokYeriId");

            migrationBuilder.RenameColumn(
                name: "ERPStokYeriKodu",
                table: "MalCikisFisSatiriSeriLot",
                newName: "StokYeriKodu");
        }
    }
}
