using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    public partial class KaliteKontrolFormlariEklendi : Migration
    {
        /// <summary>
        /// Reverts this migration: drops the quality-control form tables, then removes the
        /// quality-control status column from the document headers and lines. All data held in
        /// these tables and columns is lost.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Child tables are dropped before the tables they appear to reference, so any foreign
            // keys are gone before their targets. The form table goes last.
            migrationBuilder.DropTable(name: "KaliteKontrolFormAlaniDosya");
            migrationBuilder.DropTable(name: "KaliteKontrolFormAlanSecenegi");
            migrationBuilder.DropTable(name: "KaliteKontrolFormGirisiBaglanti");
            migrationBuilder.DropTable(name: "KaliteKontrolFormGirisiDegerDosya");
            migrationBuilder.DropTable(name: "KaliteKontrolFormGirisiDeger");
            migrationBuilder.DropTable(name: "KaliteKontrolFormAlani");
            migrationBuilder.DropTable(name: "KaliteKontrolFormGirisi");
            migrationBuilder.DropTable(name: "KaliteKontrolFormu");
            // Column drops run only after every table drop, and their order among themselves does
            // not matter.
            migrationBuilder.DropColumn(name: "KaliteKontrolDurumu", table: "SevkiyatPlaniFisi");
            migrationBuilder.DropColumn(name: "KaliteKontrolDurumu", table: "MalKabulFisSatiri");
            migrationBuilder.DropColumn(name: "KaliteKontrolDurumu", table: "MalKabulFisi");
            migrationBuilder.DropColumn(name: "KaliteKontrolDurumu", table: "MalCikisFisSatiri");
            migrationBuilder.DropColumn(name: "KaliteKontrolDurumu", table: "MalCikisFisi");
            migrationBuilder.DropColumn(name: "KaliteKontrolDurumu", table: "DepoTransferFisSatiri");
            migrationBuilder.DropColumn(name: "KaliteKontrolDurumu", table: "DepoTransferFisi");
        }
    }
}
