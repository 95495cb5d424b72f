using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    public partial class YuklemeModuluOlusturuldu : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // These foreign keys are dropped first and recreated at the end with cascading delete,
            // so removing a user also removes the slip lines they created.
            migrationBuilder.DropForeignKey(
                name: "FK_MalCikisHazirlikFisSatiri_Kullanici_OlusturanId",
                table: "MalCikisHazirlikFisSatiri");

            migrationBuilder.DropForeignKey(
                name: "FK_SevkiyatPlaniFisSatiri_Kullanici_OlusturanId",
                table: "SevkiyatPlaniFisSatiri");

            // The control table goes before its line table, and the lines before the slip header,
            // so no remaining foreign key blocks a drop.
            migrationBuilder.DropTable(
                name: "MalCikisYuklemeFisSatiriKontrol");

            migrationBuilder.DropTable(
                name: "MalCikisYuklemeFisSatiri");

            migrationBuilder.DropTable(
                name: "MalCikisYuklemeFisi");

            // Dropping this index does not remove the KontrolNo column itself.
            migrationBuilder.DropIndex(
                name: "IX_SevkiyatPlaniFisSatiriKontrol_KontrolNo",
                table: "SevkiyatPlaniFisSatiriKontrol");

            migrationBuilder.DropIndex(
                name: "IX_MalCikisHazirlikFisSatiriKontrol_KontrolNo",
                table: "MalCikisHazirlikFisSatiriKontrol");

            migrationBuilder.DropColumn(
                name: "CikisDurumu",
                table: "SevkiyatPlaniFisi");

            migrationBuilder.DropColumn(
                name: "SevkiyatPlaniKodu",
                table: "MalCikisHazirlikFisSatiri");

            // Rolling back cannot restore the moved plan codes: the line-level column is dropped
            // above without copying its values to the header.
            migrationBuilder.AlterColumn<string>(
                name: "MalCikisFisNo",
                table: "MalCikisHazirlikFisSatiri",
                type: "nvarchar(max)",
                nullable: true,
                oldClrType: typeof(string),
                oldMaxLength: 17);

            // Existing header rows receive an empty plan code, because the column is non-nullable
            // and the default is "".
            migrationBuilder.AddColumn<string>(
                name: "SevkiyatPlaniKodu",
                table: "MalCikisHazirlikFisi",
                type: "nvarchar(51)",
                maxLength: 51,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddForeignKey(
                name: "FK_MalCikisHazirlikFisSatiri_Kullanici_OlusturanId",
                table: "MalCikisHazirlikFisSatiri",
                column: "OlusturanId",
                principalTable: "Kullanici",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_SevkiyatPlaniFisSatiri_Kullanici_OlusturanId",
                table: "SevkiyatPlaniFisSatiri",
                column: "OlusturanId",
                principalTable: "Kullanici",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
