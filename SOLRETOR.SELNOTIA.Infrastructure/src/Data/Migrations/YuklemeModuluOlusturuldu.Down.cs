/*
 * Reverts the loading-module schema on SQL Server by running its steps strictly in the order
 * written. It removes the loading slip tables and the control-number indexes, and drops the
 * dispatch-status column. It widens the preparation line slip number and moves the shipment plan
 * code from preparation lines back onto their slip headers. The creator foreign keys are dropped
 * first and re-created last with cascading delete.
 */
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
            migrationBuilder.DropForeignKey(
                name: "FK_MalCikisHazirlikFisSatiri_Kullanici_OlusturanId",
                table: "MalCikisHazirlikFisSatiri");

            migrationBuilder.DropForeignKey(
                name: "FK_SevkiyatPlaniFisSatiri_Kullanici_OlusturanId",
                table: "SevkiyatPlaniFisSatiri");

            migrationBuilder.DropTable(
                name: "MalCikisYuklemeFisSatiriKontrol");

            migrationBuilder.DropTable(
                name: "MalCikisYuklemeFisSatiri");

            migrationBuilder.DropTable(
                name: "MalCikisYuklemeFisi");

            migrationBuilder.DropIndex(
                name: "IX_SevkiyatPlaniFisSatiriKontrol_KontrolNo",
                table: "SevkiyatPlaniFisSatiriKontrol");

            migrationBuilder.DropIndex(
                name: "IX_MalCikisHazirlikFisSatiriKontrol_KontrolNo",
                table: "MalCikisHazirlikFisSatiriKontrol");

            // Dropping the column discards every stored dispatch status, and re-applying the
            // upgrade cannot recover them.
            migrationBuilder.DropColumn(
                name: "CikisDurumu",
                table: "SevkiyatPlaniFisi");

            // Going from a 17-character limit to nvarchar(max) keeps every existing value intact,
            // and nulls stay allowed.
            migrationBuilder.AlterColumn<string>(
                name: "MalCikisFisNo",
                table: "MalCikisHazirlikFisSatiri",
                type: "nvarchar(max)",
                nullable: true,
                oldClrType: typeof(string),
                oldMaxLength: 17);

            // Existing header rows receive an empty plan code, because the column is non-nullable
            // and the default is "", until the copy below gives each its lines' code.
            migrationBuilder.AddColumn<string>(
                name: "SevkiyatPlaniKodu",
                table: "MalCikisHazirlikFisi",
                type: "nvarchar(51)",
                maxLength: 51,
                nullable: false,
                defaultValue: "");

            // Each slip takes back the plan code of its lines before the line column goes.
            migrationBuilder.Sql(
                "UPDATE [f] SET [f].[SevkiyatPlaniKodu] = [s].[SevkiyatPlaniKodu] FROM [MalCikisHazirlikFisi] AS [f] INNER JOIN " +
                "(SELECT [FisId], MAX([SevkiyatPlaniKodu]) AS [SevkiyatPlaniKodu] FROM [MalCikisHazirlikFisSatiri] GROUP BY [FisId]) AS [s] ON [s].[FisId] = [f].[Id];");

            // This must run after the SQL copy, or the codes are gone and headers keep "". Headers
            // with no lines also keep "", since the join is inner. When lines disagree, MAX picks
            // the greatest, so lines "P1" and "P2" give the header "P2".
            migrationBuilder.DropColumn(
                name: "SevkiyatPlaniKodu",
                table: "MalCikisHazirlikFisSatiri");

            // With cascade, deleting a Kullanici row also deletes the preparation lines whose
            // OlusturanId points to it.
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
