/*
 * Reverses the PaketlemeFisi migration by removing the foreign keys on Koli, Palet and
 * MalzemeIzlemeHareketi, dropping the three packing tables, then removing the indexes and columns
 * that held those links. Each object is removed before anything it depends on.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    public partial class PaketlemeFisiEklendi : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // These foreign keys point at the tables dropped below, so they go first; a database
            // refuses to drop a table that a constraint still references.
            migrationBuilder.DropForeignKey(
                name: "FK_Koli_PaketlemeFisi_PaketlemeFisiId",
                table: "Koli");

            migrationBuilder.DropForeignKey(
                name: "FK_MalzemeIzlemeHareketi_PaketlemeFisSatiriIzleme_PaketlemeFisSatiriIzlemeId",
                table: "MalzemeIzlemeHareketi");

            migrationBuilder.DropForeignKey(
                name: "FK_Palet_PaketlemeFisi_PaketlemeFisiId",
                table: "Palet");

            migrationBuilder.DropTable(
                name: "PaketlemeFisSatiriIzleme");

            migrationBuilder.DropTable(
                name: "PaketlemeFisSatiri");

            migrationBuilder.DropTable(
                name: "PaketlemeFisi");

            // Each index covers a column dropped afterwards; removing the index first keeps the
            // column drop from failing on providers that block dropping indexed columns.
            migrationBuilder.DropIndex(
                name: "IX_Palet_PaketlemeFisiId",
                table: "Palet");

            migrationBuilder.DropIndex(
                name: "IX_MalzemeIzlemeHareketi_PaketlemeFisSatiriIzlemeId",
                table: "MalzemeIzlemeHareketi");

            migrationBuilder.DropIndex(
                name: "IX_Koli_PaketlemeFisiId",
                table: "Koli");

            migrationBuilder.DropColumn(
                name: "PaketlemeFisiId",
                table: "Palet");

            migrationBuilder.DropColumn(
                name: "PaketlemeFisSatiriIzlemeId",
                table: "MalzemeIzlemeHareketi");

            migrationBuilder.DropColumn(
                name: "PaketlemeFisiId",
                table: "Koli");
        }
    }
}
