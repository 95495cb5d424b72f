using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    public partial class SevkiyatPlaniFisiVeMalCikisHazirlikFisiEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key from MalCikisFisi to SevkiyatPlaniFisi is dropped first because
            // SevkiyatPlaniFisi cannot be dropped while a constraint still points at it.
            migrationBuilder.DropForeignKey(
                name: "FK_MalCikisFisi_SevkiyatPlaniFisi_SevkiyatPlaniFisiId",
                table: "MalCikisFisi");

            // Child tables (checks, order links, serial/lot rows, then lines) go before their
            // header tables, so no drop ever hits a table that is still referenced.
            migrationBuilder.DropTable(
                name: "MalCikisHazirlikFisSatiriKontrol");

            migrationBuilder.DropTable(
                name: "SevkiyatPlaniFisiERPSiparis");

            migrationBuilder.DropTable(
                name: "SevkiyatPlaniFisSatiriKontrol");

            migrationBuilder.DropTable(
                name: "SevkiyatPlaniFisSatiriSeriLot");

            migrationBuilder.DropTable(
                name: "MalCikisHazirlikFisSatiri");

            migrationBuilder.DropTable(
                name: "SevkiyatPlaniFisSatiri");

            migrationBuilder.DropTable(
                name: "MalCikisHazirlikFisi");

            migrationBuilder.DropTable(
                name: "SevkiyatPlaniFisi");

            // The index is removed before its column SevkiyatPlaniFisiId, which some providers
            // refuse to drop while indexed.
            migrationBuilder.DropIndex(
                name: "IX_MalCikisFisi_SevkiyatPlaniFisiId",
                table: "MalCikisFisi");

            // Dropping these total columns discards their stored values, so a later reapply of Up
            // starts them without that data.
            migrationBuilder.DropColumn(
                name: "ToplamHazirlananMiktar",
                table: "MalCikisFisSatiri");

            migrationBuilder.DropColumn(
                name: "ToplamIndirilenMiktar",
                table: "MalCikisFisSatiri");

            migrationBuilder.DropColumn(
                name: "ToplamYuklenenMiktar",
                table: "MalCikisFisSatiri");

            migrationBuilder.DropColumn(
                name: "SevkiyatPlaniFisiId",
                table: "MalCikisFisi");

            migrationBuilder.DropColumn(
                name: "SevkiyatPlaniKodu",
                table: "MalCikisFisi");
        }
    }
}
