/*
 * Adds a nullable integer RutPlaniId column to SevkiyatPlaniFisi, indexes it and ties it by
 * foreign key to RutPlani.Id. Down undoes these three steps in reverse order.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20260820104815_SevkiyatPlaniFisineRutPlaniIdEklendi")]
    public partial class SevkiyatPlaniFisineRutPlaniIdEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows get null and no default value is needed.
            migrationBuilder.AddColumn<int>(
                name: "RutPlaniId",
                table: "SevkiyatPlaniFisi",
                type: "int",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_SevkiyatPlaniFisi_RutPlaniId",
                table: "SevkiyatPlaniFisi",
                column: "RutPlaniId");

            // With NoAction, deleting a RutPlani row that a SevkiyatPlaniFisi row still references
            // fails in the database instead of cascading or setting null.
            migrationBuilder.AddForeignKey(
                name: "FK_SevkiyatPlaniFisi_RutPlani_RutPlaniId",
                table: "SevkiyatPlaniFisi",
                column: "RutPlaniId",
                principalTable: "RutPlani",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The constraint goes first because it depends on the column.
            migrationBuilder.DropForeignKey(
                name: "FK_SevkiyatPlaniFisi_RutPlani_RutPlaniId",
                table: "SevkiyatPlaniFisi");

            migrationBuilder.DropIndex(
                name: "IX_SevkiyatPlaniFisi_RutPlaniId",
                table: "SevkiyatPlaniFisi");

            // Dropping the column discards every stored RutPlaniId value, so a later Up starts
            // again from nulls.
            migrationBuilder.DropColumn(
                name: "RutPlaniId",
                table: "SevkiyatPlaniFisi");
        }
    }
}
