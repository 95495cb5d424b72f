/*
 * An EF Core migration whose Up adds an integer RutPlaniId column to SevkiyatPlanlariFis and whose
 * Down drops it again, reversing the change.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <summary>
    /// SevkiyatPlanlariFis tablosuna RutPlaniId kolonu eklenmesi.
    /// SevkiyatPlaniFis -> RutPlani bağlamı bu kolonla sağlanır.
    /// </summary>
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20260820104815_SevkiyatPlaniFisineRutPlaniIdEklendi")]
    public partial class SevkiyatPlaniFisineRutPlaniIdEklendi : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is NOT NULL, so existing rows are filled with the default 0 when it is
            // added.
            migrationBuilder.AddColumn<int>(
                name: "RutPlaniId",
                table: "SevkiyatPlanlariFis",
                type: "int",
                nullable: false,
                defaultValue: 0);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Any stored RutPlaniId values are lost, and reapplying Up sets every row back to 0.
            migrationBuilder.DropColumn(
                name: "RutPlaniId",
                table: "SevkiyatPlanlariFis");
        }
    }
}
