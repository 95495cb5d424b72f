using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using SOLRETOR.SELNOTIA.Infrastructure.Data;

#nullable disable

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    public partial class InitialMigration : Migration
    {
        /// <summary>
        /// Undoes the schema by dropping every table. Tables referenced by others are dropped only
        /// after their dependents, because SQL Server rejects dropping a table that a foreign key
        /// still points to.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "DepoTransferiFisSatiriSeriLot");

            migrationBuilder.DropTable(
                name: "KullaniciDuzen");

            migrationBuilder.DropTable(
                name: "KullaniciParametre");

            migrationBuilder.DropTable(
                name: "MalCikisFisiERPSiparis");

            migrationBuilder.DropTable(
                name: "MalCikisFisSatiriSeriLot");

            migrationBuilder.DropTable(
                name: "MalKabulFisiERPSiparis");

            migrationBuilder.DropTable(
                name: "MalKabulFisSatiriSeriLot");

            migrationBuilder.DropTable(
                name: "SistemParametre");

            // Slip line tables go only after their serial/lot child tables above are gone.
            migrationBuilder.DropTable(
                name: "DepoTransferFisSatiri");

            migrationBuilder.DropTable(
                name: "MalCikisFisSatiri");

            migrationBuilder.DropTable(
                name: "MalKabulFisSatiri");

            // Slip header tables follow their line and order-link tables.
            migrationBuilder.DropTable(
                name: "DepoTransferFisi");

            migrationBuilder.DropTable(
                name: "MalCikisFisi");

            migrationBuilder.DropTable(
                name: "MalKabulFisi");

            // Surucu and Kullanici come last, once nothing that references them is left.
            migrationBuilder.DropTable(
                name: "Surucu");

            migrationBuilder.DropTable(
                name: "Kullanici");
        }
    }
}
