/*
 * Adds an optional default printer terminal reference to report designs as an Entity Framework
 * Core migration. Up creates the column, its index and a foreign key to YaziciTerminal.Id, and
 * Down removes them in reverse order.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    /// <summary>
    /// Tasarıma bağlı, terminal bağımsız(fk insert edilmemiş) kolon ekleme migrate
    /// </summary>
    [DbContext(typeof(SELNOTIADbContext))]
    [Migration("20250807110223_VarsayilanTerminalEklendi")]
    public partial class VarsayilanTerminalEklendi : Migration
    {
        /// <summary>
        /// The column is nullable, so existing RaporTasarimi rows keep null and no YaziciTerminal
        /// rows have to exist first.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<int>(
                name: "VarsayilanYaziciTerminalId",
                table: "RaporTasarimi",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_RaporTasarimi_VarsayilanYaziciTerminalId",
                table: "RaporTasarimi",
                column: "VarsayilanYaziciTerminalId");

            // With Restrict, the database refuses to delete a YaziciTerminal row that a report
            // design still references.
            migrationBuilder.AddForeignKey(
                name: "FK_RaporTasarimi_YaziciTerminal_VarsayilanYaziciTerminalId",
                table: "RaporTasarimi",
                column: "VarsayilanYaziciTerminalId",
                principalTable: "YaziciTerminal",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The foreign key is dropped first because it depends on the index and column removed
            // next.
            migrationBuilder.DropForeignKey(
                name: "FK_RaporTasarimi_YaziciTerminal_VarsayilanYaziciTerminalId",
                table: "RaporTasarimi");

            migrationBuilder.DropIndex(
                name: "IX_RaporTasarimi_VarsayilanYaziciTerminalId",
                table: "RaporTasarimi");

            // Dropping the column discards every stored default terminal choice.
            migrationBuilder.DropColumn(
                name: "VarsayilanYaziciTerminalId",
                table: "RaporTasarimi");
        }
    }
}
