/*
 * Adds a required bit flag column to SevkiyatPlaniFisi and an optional link from each
 * DepoTransferFisi row to a SevkiyatPlaniFisi row. The link is an indexed foreign key on Id. Down
 * undoes Up in reverse order.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20261027082316_SevkiyatPlaniDepoTransferFisleriEklendi")]
    public partial class SevkiyatPlaniDepoTransferFisleriEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The false default fills existing rows, so a non-nullable column can be added to a
            // table that already has data.
            migrationBuilder.AddColumn<bool>(
                name: "DepoTransferFisleriOlusturuldu",
                table: "SevkiyatPlaniFisi",
                type: "bit",
                nullable: false,
                defaultValue: false);

            // Nullable, so existing DepoTransferFisi rows stay valid with no linked plan.
            migrationBuilder.AddColumn<int>(
                name: "SevkiyatPlaniFisiId",
                table: "DepoTransferFisi",
                type: "int",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_DepoTransferFisi_SevkiyatPlaniFisiId",
                table: "DepoTransferFisi",
                column: "SevkiyatPlaniFisiId");

            // With NoAction, deleting a SevkiyatPlaniFisi row fails while any DepoTransferFisi row
            // still references it.
            migrationBuilder.AddForeignKey(
                name: "FK_DepoTransferFisi_SevkiyatPlaniFisi_SevkiyatPlaniFisiId",
                table: "DepoTransferFisi",
                column: "SevkiyatPlaniFisiId",
                principalTable: "SevkiyatPlaniFisi",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The constraint and index are dropped before the column, because SQL Server refuses
            // to drop a column they still depend on.
            migrationBuilder.DropForeignKey(
                name: "FK_DepoTransferFisi_SevkiyatPlaniFisi_SevkiyatPlaniFisiId",
                table: "DepoTransferFisi");

            migrationBuilder.DropIndex(
                name: "IX_DepoTransferFisi_SevkiyatPlaniFisiId",
                table: "DepoTransferFisi");

            migrationBuilder.DropColumn(
                name: "DepoTransferFisleriOlusturuldu",
                table: "SevkiyatPlaniFisi");

            migrationBuilder.DropColumn(
                name: "SevkiyatPlaniFisiId",
                table: "DepoTransferFisi");
        }
    }
}
