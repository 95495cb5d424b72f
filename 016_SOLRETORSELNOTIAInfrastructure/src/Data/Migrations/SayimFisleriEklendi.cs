using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    public partial class SayimFisleriEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The constraint is dropped and re-added under the same name at the end, so it must be
            // removed first or the later AddForeignKey would clash with the existing one.
            migrationBuilder.DropForeignKey(
                name: "FK_SeriLotSablonu_Kullanici_OlusturanId",
                table: "SeriLotSablonu");

            // Line-level tables are dropped before SayimFisSatiri and SayimFisi; keep this order.
            migrationBuilder.DropTable(
                name: "SayimFisSatiriKontrol");

            migrationBuilder.DropTable(
                name: "SayimFisSatiriSeriLot");

            migrationBuilder.DropTable(
                name: "SayimFisSatiri");

            migrationBuilder.DropTable(
                name: "SayimFisi");

            // No onDelete is given, so the restored link uses the default referential action.
            migrationBuilder.AddForeignKey(
                name: "FK_SeriLotSablonu_Kullanici_OlusturanId",
                table: "SeriLotSablonu",
                column: "OlusturanId",
                principalTable: "Kullanici",
                principalColumn: "Id");
        }
    }
}
