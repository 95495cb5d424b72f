using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using SOLRETOR.SELNOTIA.Infrastructure.EntityFramework.Contexts;

namespace SOLRETOR.SELNOTIA.Infrastructure.Data.Migrations
{
    public partial class SeriLotSablonuEklendi : Migration
    {
        /// <summary>
        /// Reverts the migration by removing its three tables; the template table goes last, after
        /// the tables that hold per-template data.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "SeriLotSablonGunlukSonNumara");

            migrationBuilder.DropTable(
                name: "SeriLotSablonAlani");

            // Dropped after the other two, so any reference from them to it is already gone.
            migrationBuilder.DropTable(
                name: "SeriLotSablonu");
        }
    }
}
