using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    public partial class SELNOTIAStokYeriEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_DepoTransferiFisSatiriSeriLot_StokYeri_SELNOTIAStokYeriId",
                table: "DepoTransferiFisSatiriSeriLot");

            migrationBuilder.DropForeignKey(
                name: "FK_MalCikisFisSatiriSeriLot_StokYeri_SELNOTIAStokYeriId",
                table: "MalCikisFisSatiriSeriLot");

            migrationBuilder.DropForeignKey(
                name: "FK_MalCikisYuklemeFisSatiri_Kullanici_OlusturanId",
                table: "MalCikisYuklemeFisSatiri");

            migrationBuilder.DropForeignKey(
                name: "FK_MalKabulFisSatiriSeriLot_StokYeri_SELNOTIAStokYeriId",
                table: "MalKabulFisSatiriSeriLot");

            migrationBuilder.DropForeignKey(
                name: "FK_SevkiyatPlaniFisSatiriSeriLot_StokYeri_SELNOTIAStokYeriId",
                table: "SevkiyatPlaniFisSatiriSeriLot");

            migrationBuilder.DropTable(
                name: "StokYeriOzellik");

            migrationBuilder.DropTable(
                name: "StokYeri");

            migrationBuilder.DropTable(
                name: "Bolum");

            migrationBuilder.DropIndex(
                name: "IX_SevkiyatPlaniFisSatiriSeriLot_SELNOTIAStokYeriId",
                table: "SevkiyatPlaniFisSatiriSeriLot");

            migrationBuilder.DropIndex(
                name: "IX_MalKabulFisSatiriSeriLot_SELNOTIAStokYeriId",
                table: "MalKabulFisSatiriSeriLot");

            migrationBuilder.DropIndex(
                name: "IX_MalCikisFisSatiriSeriLot_SELNOTIAStokYeriId",
                table: "MalCikisFisSatiriSeriLot");

            migrationBuilder.DropIndex(
                name: "IX_DepoTransferiFisSatiriSeriLot_SELNOTIAStokYeriId",
                table: "DepoTransferiFisSatiriSeriLot");

            migrationBuilder.DropColumn(
                name: "SELNOTIAStokYeriId",
                table: "SevkiyatPlaniFisSatiriSeriLot");

            migrationBuilder.DropColumn(
                name: "SELNOTIAStokYeriId",
                table: "MalKabulFisSatiriSeriLot");

            migrationBuilder.DropColumn(
                name: "SELNOTIAStokYeriId",
                table: "MalCikisFisSatiriSeriLot");

            migrationBuilder.DropColumn(
                name: "SELNOTIAStokYeriId",
                table: "DepoTransferiFisSatiriSeriLot");

            migrationBuilder.AddForeignKey(
                name: "FK_MalCikisYuklemeFisSatiri_Kullanici_OlusturanId",
                table: "MalCikisYuklemeFisSatiri",
                column: "OlusturanId",
                principalTable: "Kullanici",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
