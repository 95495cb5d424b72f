/*
 * Reverts the MalzemeBilesenleriEklendi migration. It removes the creator foreign keys on
 * GenelNumaraSablonu, Koli, Palet and SeriLotSablonu, drops the MalzemeBilesenBarkod and
 * MalzemeBilesen tables, and then recreates the four foreign keys from OlusturanId to Kullanici.Id
 * with cascade delete. The operations run in the order listed.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    public partial class MalzemeBilesenleriEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Each constraint is dropped before its replacement is added below, so reusing the
            // same name does not clash.
            migrationBuilder.DropForeignKey(
                name: "FK_GenelNumaraSablonu_Kullanici_OlusturanId",
                table: "GenelNumaraSablonu");

            migrationBuilder.DropForeignKey(
                name: "FK_Koli_Kullanici_OlusturanId",
                table: "Koli");

            migrationBuilder.DropForeignKey(
                name: "FK_Palet_Kullanici_OlusturanId",
                table: "Palet");

            migrationBuilder.DropForeignKey(
                name: "FK_SeriLotSablonu_Kullanici_OlusturanId",
                table: "SeriLotSablonu");

            migrationBuilder.DropTable(
                name: "MalzemeBilesenBarkod");

            migrationBuilder.DropTable(
                name: "MalzemeBilesen");

            // The restored key on GenelNumaraSablonu is named
            // FK_IzlemeNumarasiSablonu_Kullanici_OlusturanId, not the name dropped above, so later
            // migrations must refer to it by this name.
            migrationBuilder.AddForeignKey(
                name: "FK_IzlemeNumarasiSablonu_Kullanici_OlusturanId",
                table: "GenelNumaraSablonu",
                column: "OlusturanId",
                principalTable: "Kullanici",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            // With Cascade, deleting a Kullanici row also deletes every Koli row whose OlusturanId
            // points to it, and the same applies to Palet, SeriLotSablonu and GenelNumaraSablonu.
            migrationBuilder.AddForeignKey(
                name: "FK_Koli_Kullanici_OlusturanId",
                table: "Koli",
                column: "OlusturanId",
                principalTable: "Kullanici",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_Palet_Kullanici_OlusturanId",
                table: "Palet",
                column: "OlusturanId",
                principalTable: "Kullanici",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_SeriLotSablonu_Kullanici_OlusturanId",
                table: "SeriLotSablonu",
                column: "OlusturanId",
                principalTable: "Kullanici",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
