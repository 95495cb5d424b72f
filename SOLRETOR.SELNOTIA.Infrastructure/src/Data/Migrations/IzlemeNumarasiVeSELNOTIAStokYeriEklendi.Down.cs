/*
 * Down step of this Entity Framework Core migration: it removes the paired entry/exit location
 * columns and constraints from the transfer serial/lot table, drops three template tables and
 * rebuilds the single-location columns and two-column indexes on the serial/lot tables. The order
 * matters: foreign keys and indexes that use a column are removed before that column is dropped,
 * and the final foreign key is only added once its column and index exist again. All calls are
 * queued on the MigrationBuilder and run in this order.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    public partial class IzlemeNumarasiVeSELNOTIAStokYeriEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Both foreign keys go first because SELNOTIACikisStokYeriId and
            // SELNOTIAGirisStokYeriId are dropped further down, and a column still referenced by a
            // constraint cannot be dropped.
            migrationBuilder.DropForeignKey(
                name: "FK_DepoTransferiFisSatiriSeriLot_StokYeri_SELNOTIACikisStokYeriId",
                table: "DepoTransferiFisSatiriSeriLot");

            migrationBuilder.DropForeignKey(
                name: "FK_DepoTransferiFisSatiriSeriLot_StokYeri_SELNOTIAGirisStokYeriId",
                table: "DepoTransferiFisSatiriSeriLot");

            // The daily-number table and the field table are dropped before IzlemeNumarasiSablonu,
            // so any reference they hold to it is already gone when that table is dropped.
            migrationBuilder.DropTable(
                name: "IzlemeNumarasiSablonuGunlukSonNumara");

            migrationBuilder.DropTable(
                name: "IzlemeNumarasiSablonAlani");

            migrationBuilder.DropTable(
                name: "IzlemeNumarasiSablonu");

            // These composite indexes include the tracking-number columns; they are removed here
            // and replaced by two-column indexes on location and material further down, under
            // different names.
            migrationBuilder.DropIndex(
                name: "IX_SevkiyatPlaniFisSatiriSeriLot_SELNOTIAStokYeriId_MalzemeId_CikisIzlemeNumarasi",
                table: "SevkiyatPlaniFisSatiriSeriLot");

            migrationBuilder.DropIndex(
                name: "IX_MalKabulFisSatiriSeriLot_SELNOTIAStokYeriId_MalzemeId_GirisIzlemeNumarasi",
                table: "MalKabulFisSatiriSeriLot");

            migrationBuilder.DropIndex(
                name: "IX_MalCikisFisSatiriSeriLot_SELNOTIAStokYeriId_MalzemeId_CikisIzlemeNumarasi",
                table: "MalCikisFisSatiriSeriLot");

            // Both indexes on the transfer table cover the location columns dropped below, so they
            // must be removed before those DropColumn calls.
            migrationBuilder.DropIndex(
                name: "IX_DepoTransferiFisSatiriSeriLot_SELNOTIACikisStokYeriId",
                table: "DepoTransferiFisSatiriSeriLot");

            migrationBuilder.DropIndex(
                name: "IX_DepoTransferiFisSatiriSeriLot_SELNOTIAGirisStokYeriId_SELNOTIACikisStokYeriId_MalzemeId_GirisCikisIzlemeNumarasi",
                table: "DepoTransferiFisSatiriSeriLot");

            // The ERP location id and code columns have no index or key in this method, so they
            // can be dropped directly.
            migrationBuilder.DropColumn(
                name: "ERPCikisStokYeriId",
                table: "DepoTransferiFisSatiriSeriLot");

            migrationBuilder.DropColumn(
                name: "ERPCikisStokYeriKodu",
                table: "DepoTransferiFisSatiriSeriLot");

            migrationBuilder.DropColumn(
                name: "ERPGirisStokYeriId",
                table: "DepoTransferiFisSatiriSeriLot");

            migrationBuilder.DropColumn(
                name: "ERPGirisStokYeriKodu",
                table: "DepoTransferiFisSatiriSeriLot");

            migrationBuilder.DropColumn(
                name: "SELNOTIACikisStokYeriId",
                table: "DepoTransferiFisSatiriSeriLot");

            migrationBuilder.DropColumn(
                name: "SELNOTIAGirisStokYeriId",
                table: "DepoTransferiFisSatiriSeriLot");

            // Non-nullable with a default, so rows already in the table receive the default value
            // instead of failing the ALTER.
            migrationBuilder.AddColumn<string>(
                name: "SELNOTIAStokYeriKodu",
                table: "SevkiyatPlaniFisSatiriSeriLot",
                type: "nvarchar(101)",
                maxLength: 101,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "SELNOTIAStokYeriKodu",
                table: "MalKabulFisSatiriSeriLot",
                type: "nvarchar(101)",
                maxLength: 101,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "SELNOTIAStokYeriKodu",
                table: "MalCikisFisSatiriSeriLot",
                type: "nvarchar(101)",
                maxLength: 101,
                nullable: false,
                defaultValue: "");

            // Nullable, so existing transfer rows get null here, which the foreign key added at
            // the end accepts.
            migrationBuilder.AddColumn<int>(
                name: "SELNOTIAStokYeriId",
                table: "DepoTransferiFisSatiriSeriLot",
                type: "int",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "SELNOTIAStokYeriKodu",
                table: "DepoTransferiFisSatiriSeriLot",
                type: "nvarchar(101)",
                maxLength: 101,
                nullable: false,
                defaultValue: "");

            // Non-nullable with default 0; no foreign key is added for this column, so existing
            // rows keep 0 without a constraint check.
            migrationBuilder.AddColumn<int>(
                name: "StokYeriId",
                table: "DepoTransferiFisSatiriSeriLot",
                type: "int",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<string>(
                name: "StokYeriKodu",
                table: "DepoTransferiFisSatiriSeriLot",
                type: "nvarchar(101)",
                maxLength: 101,
                nullable: false,
                defaultValue: "");

            // Restores the location-and-material index without the tracking-number column on each
            // serial/lot table.
            migrationBuilder.CreateIndex(
                name: "IX_SevkiyatPlaniFisSatiriSeriLot_SELNOTIAStokYeriId_MalzemeId",
                table: "SevkiyatPlaniFisSatiriSeriLot",
                columns: new[] { "SELNOTIAStokYeriId", "MalzemeId" });

            migrationBuilder.CreateIndex(
                name: "IX_MalKabulFisSatiriSeriLot_SELNOTIAStokYeriId_MalzemeId",
                table: "MalKabulFisSatiriSeriLot",
                columns: new[] { "SELNOTIAStokYeriId", "MalzemeId" });

            migrationBuilder.CreateIndex(
                name: "IX_MalCikisFisSatiriSeriLot_SELNOTIAStokYeriId_MalzemeId",
                table: "MalCikisFisSatiriSeriLot",
                columns: new[] { "SELNOTIAStokYeriId", "MalzemeId" });

            // This index can be built because SELNOTIAStokYeriId was re-added to the transfer
            // table earlier in this method.
            migrationBuilder.CreateIndex(
                name: "IX_DepoTransferiFisSatiriSeriLot_SELNOTIAStokYeriId_MalzemeId",
                table: "DepoTransferiFisSatiriSeriLot",
                columns: new[] { "SELNOTIAStokYeriId", "MalzemeId" });

            // The single-location foreign key is added only after the SELNOTIAStokYeriId column and
            // its index exist on the transfer table. No delete behavior is set, so the provider
            // default applies.
            migrationBuilder.AddForeignKey(
                name: "FK_DepoTransferiFisSatiriSeriLot_StokYeri_SELNOTIAStokYeriId",
                table: "DepoTransferiFisSatiriSeriLot",
                column: "SELNOTIAStokYeriId",
                principalTable: "StokYeri",
                principalColumn: "Id");
        }
    }
}
